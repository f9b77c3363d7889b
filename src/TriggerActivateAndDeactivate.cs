using UnityEngine;

public class TriggerActivateAndDeactivate : MonoBehaviour {
	
	public GameObject activate;
	public GameObject deactivate;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// The swap happens on leaving the trigger, and it repeats on every Player exit.
	/// </summary>
	void OnTriggerExit (Collider other) {
		if(other.tag=="Player")
		{
			activate.active = true;
			deactivate.active =false;
		}
	}
}
