using UnityEngine;
using System.Collections;

/// <summary>
/// Lives on the object named PickupSpawnPoints; PlayerController hands it each pickup touched.
/// </summary>
[System.Serializable]
public class PickupController : MonoBehaviour
{

    public int score;

    // Counts the pickup into the player's score and takes it out of play.
    public virtual IEnumerator Collected(GameObject pickup)
    {
        score += 1;
        Destroy(pickup);
        yield break;
    }
}
