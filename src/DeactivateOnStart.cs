/*
 * Deactivates its own GameObject in Awake, before Start runs, so it begins hidden.
 */
using System;
using UnityEngine;

[Serializable]
public class DeactivateOnStart : MonoBehaviour
{
	public DeactivateOnStart()
	{
	}

	public virtual void Awake()
	{
		gameObject.active = false;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
