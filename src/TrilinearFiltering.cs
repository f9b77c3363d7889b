using UnityEngine;

public class TrilinearFiltering : MonoBehaviour {
	 
	// Use this for initialization
	void Start () {
		// The material is copied per renderer but the texture is not, so every user of this
		// texture changes. mainTexture must be set.
		renderer.material.mainTexture.filterMode = FilterMode.Trilinear;											//The texture utilize the Trilinear function
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
