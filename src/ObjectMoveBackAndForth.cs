/*
 * Applies a single force to this object's Rigidbody when it starts, built from the xneg, yneg and
 * zneg components.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ObjectMoveBackAndForth : MonoBehaviour
{

    public int x;

    public int xneg;

    public int y;

    public int yneg;

    public int z;

    public int zneg;

    public virtual void Start()
    {
        // This runs only once, at start, with the default force mode.
        rigidbody.AddForce(xneg, yneg, zneg);
    }

    public virtual IEnumerator Coroutine()
    {
        yield return new WaitForSeconds(1);
        print("Done");
    }
}
