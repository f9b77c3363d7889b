/*
 * At start, deactivates every object tagged "disable", then activates every object tagged
 * "enable".
 */
using System;
using UnityEngine;

[Serializable]
public class LevelResetCubeGame : MonoBehaviour
{
	public GameObject disable;

	public GameObject enable;

	public LevelResetCubeGame()
	{
	}

	public virtual void Start()
	{
		// Each tag search runs only once, at start, so objects given these tags later are left
		// alone.
		GameObject[] toDisable = GameObject.FindGameObjectsWithTag("disable");
		int i = 0;
		while (i < toDisable.Length)
		{
			toDisable[i].active = false;
			i++;
		}
		GameObject[] toEnable = GameObject.FindGameObjectsWithTag("enable");
		int j = 0;
		while (j < toEnable.Length)
		{
			toEnable[j].active = true;
			j++;
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
