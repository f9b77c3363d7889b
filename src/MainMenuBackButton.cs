/*
 * Menu button that plays soundhover on mouse-over; releasing a click either quits the application
 * or rotates the camera back, depending on QuitButton.
 */
using UnityEngine;

[System.Serializable]
public class MainMenuBackButton : MonoBehaviour
{

    public GameObject Camera;

    public string levelToLoad;

    public AudioClip soundhover;

    public AudioClip beep;

    public bool QuitButton;

    public virtual void OnMouseEnter()
    {
        audio.PlayOneShot(soundhover);
    }

    public virtual void OnMouseUp()
    {
        // Application.Quit has no effect in the editor, only in a built player.
        if (QuitButton)
            Application.Quit();
        else
            Camera.animation.Play("MainCameraRotation2");
    }
}
