/*
 * Menu button that plays a hover sound when the pointer enters, and on release beeps, then either
 * quits or plays the assigned camera's rotation animation.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class AboutMenuButton : MonoBehaviour
{
	public GameObject Camera;

	public string levelToLoad;

	public AudioClip soundhover;

	public AudioClip beep;

	public bool QuitButton;

	public AboutMenuButton()
	{
	}

	public virtual void OnMouseEnter()
	{
		audio.PlayOneShot(soundhover);
	}

	public virtual void OnMouseUp()
	{
		audio.PlayOneShot(beep);
		if (QuitButton)
		{
			Application.Quit();
		}
		else
		{
			// Needs Camera to have an Animation component holding a clip named MainCameraRotation.
			Camera.animation.Play("MainCameraRotation");
		}
	}

	public virtual void Main()
	{
	}
}
