/*
 * Keeps this object at the target's world position plus a whole-number offset on each axis,
 * updated every frame.
 */
using UnityEngine;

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
        var v3Temp = transform.position;
        // For example, with the target at (2,5,0) and offsets (0,3,-1), the three steps place this
        // object at (2,8,-1).
        v3Temp.x = target.transform.position.x + offsetx;
        transform.position = v3Temp;
        var v3Temp2 = transform.position;
        v3Temp2.y = target.transform.position.y + offsety;
        transform.position = v3Temp2;
        var v3Temp3 = transform.position;
        v3Temp3.z = target.transform.position.z + offsetz;
        transform.position = v3Temp3;
    }
}
