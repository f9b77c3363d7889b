using UnityEngine;

[System.Serializable]
public class ObjectDropOnTrigger : MonoBehaviour
{

    public Transform targetPosition;

    public GameObject objectEnter;

    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }

    /// <summary>
    /// Fires when a "Trigger"-tagged collider enters; Unity needs a trigger collider and a
    /// rigidbody involved.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Trigger")
        {
            Vector3 dis = targetPosition.transform.position - transform.position;
        }
    }
}
