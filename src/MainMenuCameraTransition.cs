/*
 * Moves this object along world x at a constant 5 units per second, independent of frame rate;
 * Start records the starting x in center.
 */
using UnityEngine;

[System.Serializable]
public class MainMenuCameraTransition : MonoBehaviour
{

    public float Speed = 3f;

    public float Distance = 1f;

    public float Offset;

    private float center;

    public virtual void Start()
    {
        center = transform.position.x;
    }

    public virtual void Update()
    {
        var v3Temp = transform.position;
        // With a frame time of 0.02 seconds, this adds 0.1 to x.
        v3Temp.x = transform.position.x + Time.deltaTime * 5;
        transform.position = v3Temp;
    }
}
