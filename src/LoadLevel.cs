/*
 * As soon as this object starts, it plays the hover and beep clips on its AudioSource and then
 * loads the scene named in levelToLoad.
 */
using UnityEngine;

[System.Serializable]
public class LoadLevel : MonoBehaviour
{

    public string levelToLoad;

    public AudioClip soundhover;

    public AudioClip beep;

    public bool QuitButton;

    // Use this for initialization
    public virtual void Start()
    {
        audio.PlayOneShot(soundhover);
        audio.PlayOneShot(beep);
        Application.LoadLevel(levelToLoad);
    }
}
