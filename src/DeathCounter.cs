using UnityEngine;

/// <summary>
/// Counts the player's deaths across level loads; LevelStart adds one at each start.
/// </summary>
[System.Serializable]
public class DeathCounter : MonoBehaviour
{

    public static int totalDeaths;
}
