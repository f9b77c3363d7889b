using UnityEngine;

[System.Serializable]
public class TargetActivateOnExit : MonoBehaviour
{

    public GameObject target;

    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }

    /// <summary>
    /// Activates target once a "Player"-tagged collider leaves; nothing here deactivates it.
    /// </summary>
    public virtual void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
            target.active = true;
    }
}
