using UnityEngine;

public class TimeScale : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// timeScale is global and persists across scene loads, so each scene restarts at normal
		// speed.
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
