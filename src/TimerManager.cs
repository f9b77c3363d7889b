using UnityEngine;

public class TimerManager : MonoBehaviour {
	
	public GameObject timer;
	public string levelName;
	
	// Use this for initialization
	void Start () {
	
		// Find ignores inactive objects, so only an active timer with either name counts.
		if (GameObject.Find("TimerCounterDontDestroy") != null)
			timer.active = false;

		if(GameObject.Find("TimerCounterDontDestroyNew") != null)
			return;
		
		timer.active = true;
		// The new name lets managers in later scenes detect this timer.
		timer.name="TimerCounterDontDestroyNew";
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
