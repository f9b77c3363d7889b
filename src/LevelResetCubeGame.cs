#pragma warning disable 108
#pragma warning disable 114
#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 436
using Boo.Lang;
using System;
using UnityEngine;
using UnityScript.Lang;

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
		// FindGameObjectsWithTag returns only active objects, so an inactive "enable" object is
		// never found or reactivated.
		GameObject[] array = GameObject.FindGameObjectsWithTag("disable");
		int num3 = 0;
		int length = array.Length;
		while (num3 < length)
		{
			array[num3].active = false;
			num3++;
		}
		// Runs after the "disable" pass.
		GameObject[] array2 = GameObject.FindGameObjectsWithTag("enable");
		int num4 = 0;
		int length2 = array2.Length;
		while (num4 < length2)
		{
			array2[num4].active = true;
			num4++;
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
