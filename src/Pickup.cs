using UnityEngine;

/// <summary>
/// A pickup's kind; PlayerController treats 3 as a speed pickup.
/// </summary>
[System.Serializable]
public class Pickup : MonoBehaviour
{

    public int type;
}
