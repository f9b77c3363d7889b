using UnityEngine;

public class GameMusicPersist : MonoBehaviour {
	
	// Use this for initialization
	void Awake () {
	
		// Any active object named GameMusic is destroyed before this one is marked to survive
		// scene loads.
		GameObject go = GameObject.Find("GameMusic");
		if(go)	//find an existing object and remove it
			
			Destroy(go);

		  DontDestroyOnLoad(gameObject);

    }
}
