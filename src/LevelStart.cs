using UnityEngine;

[System.Serializable]
public class LevelStart : MonoBehaviour
{

    public static int totalDeaths = DeathCounter.totalDeaths;

    // Use this for initialization
    public virtual void Start()
    {
        // Each time this object starts, DeathCounter.totalDeaths grows by one.
        DeathCounter.totalDeaths += 1;
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
}
