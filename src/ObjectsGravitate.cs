/*
 * Moves this object toward targetA while it stays inside any trigger, switches to targetB once it
 * is within proximity of targetA, and destroys itself on entering a "destroyer" trigger.
 */
using UnityEngine;

[System.Serializable]
public class ObjectsGravitate : MonoBehaviour
{

    public Transform targetA;

    public Transform targetB;

    public Transform targetC;

    private Transform currentTarget;

    public float proximity = 1;

    public float speed = 1;

    // Use this for initialization
    public virtual void Start()
    {
        currentTarget = targetA;
    }

    /// <summary>
    /// Each call moves the object a fraction Time.deltaTime times speed of the way along a
    /// spherical interpolation toward the current target; for example, with speed 1 and a 0.02
    /// second step, that fraction is 2%.
    /// </summary>
    public virtual void OnTriggerStay()
    {
        if ((currentTarget.transform.position - transform.position).magnitude < proximity)
        {
            // The switch happens only from targetA to targetB, so once targetB is chosen the
            // object keeps heading for it.
            if (currentTarget == targetA)
            {
                currentTarget = targetB;
            }
        }
        transform.position = Vector3.Slerp(transform.position, currentTarget.transform.position, Time.deltaTime * speed);
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "destroyer")
            Destroy(gameObject);
    }
}
