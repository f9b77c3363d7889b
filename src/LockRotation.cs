using UnityEngine;

/// <summary>
/// Pins world Euler angles to rotatex, rotatey and rotatez, given in degrees.
/// </summary>
[System.Serializable]
public class LockRotation : MonoBehaviour
{

    /// <summary>
    /// Whole degrees, since the fields are int.
    /// </summary>
    public int rotatex;

    public int rotatey;

    public int rotatez;

    // Use this for initialization
    public virtual void Start()
    {
        int a = rotatex;
        var v3Temp = transform.eulerAngles;
        v3Temp.x = a;
        transform.eulerAngles = v3Temp;
        var b = rotatey;
        var v3Temp2 = transform.eulerAngles;
        v3Temp2.y = b;
        transform.eulerAngles = v3Temp2;
        var c = rotatez;
        var v3Temp3 = transform.eulerAngles;
        v3Temp3.z = c;
        transform.eulerAngles = v3Temp3;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Repeated every frame, overriding any rotation applied since the previous frame.
        int a = rotatex;
        var v3Temp = transform.eulerAngles;
        v3Temp.x = a;
        transform.eulerAngles = v3Temp;
        var b = rotatey;
        var v3Temp2 = transform.eulerAngles;
        v3Temp2.y = b;
        transform.eulerAngles = v3Temp2;
        var c = rotatez;
        var v3Temp3 = transform.eulerAngles;
        v3Temp3.z = c;
        transform.eulerAngles = v3Temp3;
    }
}
