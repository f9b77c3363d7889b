/*
 * Every frame in which the "Move(D)" animation is not playing, it restarts that animation, plays
 * DAudio, jumps the object 10 units along x, and shows only the D prompt. The result is a
 * repeating move to the right, one step each time the clip finishes.
 */
using UnityEngine;

[System.Serializable]
public class OpeningCubeAnimation : MonoBehaviour
{

    public bool animated;

    public bool dead;

    public bool Wblock;

    public bool Ablock;

    public bool Sblock;

    public bool Dblock;

    public AudioClip WAudio;

    public AudioClip AAudio;

    public AudioClip SAudio;

    public AudioClip DAudio;

    public GameObject W;

    public GameObject A;

    public GameObject S;

    public GameObject D;

    public virtual void Update()
    {
        // The early return keeps the move from starting again until the current clip ends.
        if (animation.IsPlaying("Move(D)"))
        {
            return;
        }
        animation.Play("Move(D)");
        audio.PlayOneShot(DAudio);
        animated = true;
        var v3Temp = transform.position;
        // With a clip length of, say, one second, this adds about 10 units of x per second.
        v3Temp.x = transform.position.x + 10;
        transform.position = v3Temp;
        D.active = true;
        W.active = false;
        A.active = false;
        S.active = false;
    }
}
