/*
 * Plays a hover sound when the mouse enters. When the mouse button is released, it plays a beep
 * and the named animation on another object.
 */
using System;
using UnityEngine;

[System.Serializable]
[RequireComponent (typeof(AudioSource))]
public class PlayAnimationWhenClicked : MonoBehaviour
{
	public string animationToPlay;
	public GameObject other;
	public AudioClip soundhover;
	public AudioClip beep;
	public bool BackButton;

    public void OnMouseEnter()
{
		audio.PlayOneShot (soundhover);
}
	
    public void OnMouseUp()
{
		audio.PlayOneShot(beep);
		other.animation.Play (animationToPlay);
		
    }
	
}
