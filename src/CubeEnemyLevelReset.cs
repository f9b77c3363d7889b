#pragma warning disable 108
#pragma warning disable 114
#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 436
using Boo.Lang;
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CubeEnemyLevelReset : MonoBehaviour
{
	public GameObject RollACube;

	public GameObject RollACube2;

	public GameObject RollACubeAudio;

	public CubeEnemyLevelReset()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		// Only colliders tagged "Player" trigger the reset.
		if (other.tag == "Player")
		{
			RollACube.animation.Play();
			RollACube2.animation.Play();
			RollACubeAudio.audio.Play();
			// The one-second wait lets the animations and sound play before the reload.
			yield return new WaitForSeconds(1f);
			// Reloading the currently loaded level restarts it.
			Application.LoadLevel(Application.loadedLevel);
		}
		yield break;
	}

	public virtual void Main()
	{
	}
}
