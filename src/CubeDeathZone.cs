using UnityEngine;

/// <summary>
/// The trigger zone the cube dies in. CubePlayerLevelReset reads dead each Update, resets the level
/// and clears it.
/// </summary>
[System.Serializable]
public class CubeDeathZone : MonoBehaviour
{

    public static bool dead;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
            dead = true;
    }
}
