/*
 * A click released over this object shows the Active page hierarchy and hides the Inactive page
 * and InactiveLevels hierarchies, all three at once.
 */
using UnityEngine;

[System.Serializable]
public class LevelSelectForwardPageButton : MonoBehaviour
{

    public GameObject Active;

    public GameObject Inactive;

    public GameObject InactiveLevels;

    // Use this for initialization
    public virtual void Start()
    {
    }

    /// <summary>
    /// OnMouseUp fires only if the press started and ended over this collider, so a drag that
    /// leaves the button does not switch pages.
    /// </summary>
    public virtual void OnMouseUp()
    {
        Active.SetActiveRecursively(true);
        Inactive.SetActiveRecursively(false);
        InactiveLevels.SetActiveRecursively(false);
    }
}
