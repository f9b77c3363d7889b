using UnityEngine;

public class SpawnPoint : MonoBehaviour {
// Use this for the bottom plane
	public GameObject RespawnPoint;
	public AudioClip respawnNoise;

		/// <summary>
		/// Set by the collision callbacks and cleared in LateUpdate, so several hits in one frame
		/// cause a single respawn.
		/// </summary>
		bool dead;
		
		void OnControllerColliderHit(ControllerColliderHit hit)
		{
			if(hit.gameObject.tag =="fallout")
				dead = true;
		}
		
		void OnTriggerStay(Collider other)
		{
			if(other.tag =="fallout")
				dead = true;
		}
		
	
	// Use this for initialization
	void Start () {
		
		// This overrides the inspector value. An object tagged SpawnPoint must exist, or the next
		// line fails.
		RespawnPoint = GameObject.FindWithTag("SpawnPoint");
		transform.position=RespawnPoint.transform.position;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//move the player back to the spawn point after it has fallen out
	void LateUpdate () {
		if(dead == true)
			{
				// This needs an AudioSource on this object.
				audio.PlayOneShot(respawnNoise);
				transform.position=RespawnPoint.transform.position;
				dead = false;
			}
	
	}
}
