/*
 * Makes this object ride along with moving platforms by parenting it to the parent of any
 * "platform" trigger it overlaps, and unparents it when it leaves.
 */
using UnityEngine;

[System.Serializable]
public class ParentTransform : MonoBehaviour
{

    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }

    public virtual void OnTriggerStay(Collider other)
    {
        // This is set again on every physics step while overlapping, so it also follows a switch
        // to another platform.
        if (other.tag == "platform")
            transform.parent = other.transform.parent;
    }

    public virtual void OnTriggerExit(Collider other)
    {
        // A null parent puts the object back at the scene root and keeps its world position.
        if (other.tag == "platform")
            transform.parent = null;
    }
}
