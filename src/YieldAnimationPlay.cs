using UnityEngine;
using System.Collections;

public class YieldAnimationPlay : MonoBehaviour {
	//FOR CATS
	//a public float number will be declared to be modified on the inspector view
	public float seconds;
	public AudioClip Noise;

	public float OffsetSeconds;
	
	//FOR RATS
	//"currentTime" keeps the loop running while it is above 0
	int currentTime = 1;
	
	// Use this for initialization
	IEnumerator Start () {										//Access to IEnumerator the value will turn towards the "WaitforAnimation" Function 
		animation.Play();										//Play the animation clip
		yield return new WaitForSeconds(0.60f);					//Yield command my wait for 0.60 seconds then move to the next command
		audio.PlayOneShot(Noise);								//PLay the audio / sound of the Cat
		// OffsetSeconds lets several objects start their loops out of step.
		yield return new WaitForSeconds(OffsetSeconds);			//Yield command my wait for OffsetSeconds then move to the next command
		StartCoroutine(WaitforAnimation());						//Start the repeating animation co-routine
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	//Play the animation and its sound once
	IEnumerator PlayAnimation(){
		animation.Play();										
		yield return new WaitForSeconds(0.60f);
		audio.PlayOneShot(Noise);
	}
	
	//Repeat the animation and sound effect
	IEnumerator WaitforAnimation() {							//animation loop activated in the IEnumerator
		while(currentTime >0) {									//loop while currentTime is above 0
			// Each cycle lasts seconds plus 0.60. With seconds 2 it repeats every 2.6 s, and even
			// at 0 it waits 0.6 s per pass.
			yield return new WaitForSeconds(seconds);			//wait for the value of seconds
			yield return StartCoroutine(PlayAnimation());		//Play the animation and, 0.60 seconds later, its sound
		}
	}
}
