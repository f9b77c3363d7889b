/*
 * At startup, plays the movie texture on this renderer's main material.
 */
using UnityEngine;

[System.Serializable]
public class PlayVideo : MonoBehaviour {

public void Start () {
((MovieTexture)renderer.material.mainTexture).Play();
}
}
