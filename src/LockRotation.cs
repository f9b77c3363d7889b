/*
 * Forces this object's world Euler rotation to the fixed whole-degree angles rotatex, rotatey and
 * rotatez, once at start and again every frame.
 */
using UnityEngine;

[System.Serializable]
public class LockRotation : MonoBehaviour
{

    public int rotatex;

    public int rotatey;

    public int rotatez;

    // Use this for initialization
    public virtual void Start()
    {
        // Each axis is written through a copy because eulerAngles returns a struct, and each copy
        // re-reads the rotation after the previous axis has been set.
        var v3Temp = transform.eulerAngles;
        v3Temp.x = rotatex;
        transform.eulerAngles = v3Temp;
        var v3Temp2 = transform.eulerAngles;
        v3Temp2.y = rotatey;
        transform.eulerAngles = v3Temp2;
        var v3Temp3 = transform.eulerAngles;
        v3Temp3.z = rotatez;
        transform.eulerAngles = v3Temp3;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Reapplying the angles every frame overwrites any rotation that physics or other scripts
        // applied since the last frame, so the object visibly stays locked.
        var v3Temp = transform.eulerAngles;
        v3Temp.x = rotatex;
        transform.eulerAngles = v3Temp;
        var v3Temp2 = transform.eulerAngles;
        v3Temp2.y = rotatey;
        transform.eulerAngles = v3Temp2;
        var v3Temp3 = transform.eulerAngles;
        v3Temp3.z = rotatez;
        transform.eulerAngles = v3Temp3;
    }
}
