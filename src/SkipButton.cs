using UnityEngine;

public class SkipButton : MonoBehaviour {
	public GameObject target;
	 
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// GetKeyUp is true only on the frame of release. The target is never switched off again
		// here.
		if(Input.GetKeyUp("escape"))		// Check whether the escape key was released to skip the sequence
			target.active = true;			// Activate the target object
	}
}
