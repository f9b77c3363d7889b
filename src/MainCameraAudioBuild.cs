using UnityEngine;

[System.Serializable]
public class MainCameraAudioBuild : MonoBehaviour
{

    public GameObject Camera;

    // Use this for initialization
    public virtual void Start()
    {
        // Camera needs an Animation component holding the MainCameraAudioBuild clip.
        Camera.animation.Play("MainCameraAudioBuild");
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
}
