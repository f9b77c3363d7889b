using UnityEngine;

[System.Serializable]
public class LevelSelectButton : MonoBehaviour
{

    /// <summary>
    /// Expand and Collapse must exist as clips on this object's Animation component.
    /// </summary>
    public virtual void OnMouseEnter()
    {
        animation.Play("Expand");
    }

    public virtual void OnMouseExit()
    {
        animation.Play("Collapse");
    }

    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
}
