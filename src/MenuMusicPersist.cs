using UnityEngine;

public class MenuMusicPersist : MonoBehaviour {
	
	// Use this for initialization
	void OnEnable () {
		
		// Find only sees active objects, so an inactive copy named MenuMusic is left alone.
		GameObject go = GameObject.Find("MenuMusic");
        if(go)	//find an existing object and remove it
			
			Destroy(go);

        DontDestroyOnLoad(gameObject);

    }
}
