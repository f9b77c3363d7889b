/*
 * At start, activates every object in values; tags are never checked.
 */
using System;
using UnityEngine;

[Serializable]
public class ActivateByTagTester : MonoBehaviour
{
	public GameObject[] values;

	public ActivateByTagTester()
	{
	}

	public virtual void Start()
	{
		for (int i = 0; i < values.Length; i++)
		{
			this.values[i].active = true;
		}
	}

	public virtual void Main()
	{
	}
}
