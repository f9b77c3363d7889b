/*
 * When an object tagged Player enters the trigger, plays both cube animations and the cube audio,
 * waits one second, then reloads the current level.
 */
using System;
using System.Collections;
using UnityEngine;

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
		if (other.tag == "Player")
		{
			RollACube.animation.Play();
			RollACube2.animation.Play();
			RollACubeAudio.audio.Play();
			// The wait gives the animations and sound a second to play before the scene is
			// reloaded.
			yield return new WaitForSeconds(1f);
			Application.LoadLevel(Application.loadedLevel);
		}
		yield break;
	}

	public virtual void Main()
	{
	}
}
