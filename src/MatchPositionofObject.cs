using UnityEngine;

[System.Serializable]
public class MatchPositionofObject : MonoBehaviour
{

    public GameObject targetPosition;
    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Copied every frame in Update; rotation and scale stay unchanged.
        transform.position = targetPosition.transform.position;
    }
}
