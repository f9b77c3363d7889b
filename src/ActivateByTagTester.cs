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
public class ActivateByTagTester : MonoBehaviour
{
	public GameObject[] values;

	public ActivateByTagTester()
	{
	}

	public virtual void Start()
	{
		// An empty slot throws, which leaves every later entry untouched.
		for (int i = 0; i < values.Length; i++)
		{
			this.values[i].active = true;
		}
	}

	public virtual void Main()
	{
	}
}
