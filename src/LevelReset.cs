/*
 * While a collider tagged "respawn" stays inside this trigger, each physics step teleports the
 * antagonist object to the current world position of targetPosition.
 */
using UnityEngine;

[System.Serializable]
public class LevelReset : MonoBehaviour
{

    public GameObject antagonist;

    public GameObject targetPosition;

    public int x;

    public int y;

    public int z;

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
        if (other.tag == "respawn")
            antagonist.transform.position = targetPosition.transform.position;
    }
}
