using UnityEngine;

/// <summary>
/// Only position follows target; rotation and scale are left alone.
/// </summary>
[System.Serializable]
public class MatchTransformWithOffset : MonoBehaviour
{

    public GameObject target;

    public int offsetx;

    public int offsety;

    public int offsetz;

    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Offsets are whole units, e.g. target at (2,0,5) with offsetz 3 gives (2,0,8).
        var x = target.transform.position.x + offsetx;
        var v3Temp = transform.position;
        v3Temp.x = x;
        transform.position = v3Temp;
        var y = target.transform.position.y + offsety;
        var v3Temp2 = transform.position;
        v3Temp2.y = y;
        transform.position = v3Temp2;
        var z = target.transform.position.z + offsetz;
        var v3Temp3 = transform.position;
        v3Temp3.z = z;
        transform.position = v3Temp3;
    }
}
