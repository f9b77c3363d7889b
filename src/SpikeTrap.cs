/*
 * Plays the SpikePlatform animation after timeOffset seconds, first moving the clip to one second
 * in.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SpikeTrap : MonoBehaviour
{
	public float timeOffset;

	public SpikeTrap()
	{
	}

	public virtual IEnumerator Start()
	{
		animation["SpikePlatform"].time = 1f;
		yield return new WaitForSeconds(timeOffset);
		animation.Play();
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Does the same as Start, but rewinds the clip to zero first.
	/// </summary>
	public virtual IEnumerator Animate()
	{
		animation["SpikePlatform"].time = 0f;
		yield return new WaitForSeconds(timeOffset);
		animation.Play();
	}

	public virtual void Main()
	{
	}
}
