/*
 * Restores a level after the player dies. Start copies the positions of the four setTransform
 * objects onto the matching targetTransform objects to keep them, then applies the deactivate and
 * activate lists. Update polls CubeDeathZone.dead. When the flag is set, it reapplies the lists,
 * moves the player to targetTransform, puts the setTransform objects back at the kept positions
 * and clears the flag, so the reset runs once per death.
 */
using UnityEngine;

[System.Serializable]
public class CubePlayerLevelReset : MonoBehaviour
{
    public GameObject platforms;
    public int blocks;
    public GameObject[] activate;
    public GameObject[] deactivate;

    public GameObject playerTransform;

    public GameObject setTransformXPlus;
    public GameObject setTransformXMinus;
    public GameObject setTransformZPlus;
    public GameObject setTransformZMinus;

    public GameObject targetTransform;
    public GameObject targetTransformXPlus;
    public GameObject targetTransformXMinus;
    public GameObject targetTransformZPlus;
    public GameObject targetTransformZMinus;

    /// <summary>
    /// Static initializers copy DeathCounter.totalDeaths and CubeDeathZone.dead once, when this
    /// class is initialized. Later changes there do not reach these fields, and Update reads
    /// CubeDeathZone.dead directly.
    /// </summary>
    [System.NonSerialized]
    public static int totalDeaths = DeathCounter.totalDeaths;
    [System.NonSerialized]
    public static bool dead = CubeDeathZone.dead;

    public virtual void Start()
    {
        targetTransformXPlus.transform.position = setTransformXPlus.transform.position;
        targetTransformXMinus.transform.position = setTransformXMinus.transform.position;
        targetTransformZPlus.transform.position = setTransformZPlus.transform.position;
        targetTransformZMinus.transform.position = setTransformZMinus.transform.position;

        // Deactivation runs first, so an object listed in both arrays ends up active.
        for (int i = 0; i < deactivate.Length; i++) deactivate[i].active = false;

        for (int i = 0; i < activate.Length; i++) activate[i].active = true;
    }

    public virtual void Update()
    {
        bool deadBool = true;

        if (CubeDeathZone.dead == deadBool)
        {
            for (int i = 0; i < deactivate.Length; i++) deactivate[i].active = false;

            for (int i = 0; i < activate.Length; i++)
            {
                // Switching off and then on makes components on an already active object receive
                // OnDisable and OnEnable again.
                activate[i].active = false;
                activate[i].active = true;
            }

            playerTransform.transform.position = targetTransform.transform.position;

            setTransformXPlus.transform.position = targetTransformXPlus.transform.position;
            setTransformXMinus.transform.position = targetTransformXMinus.transform.position;
            setTransformZPlus.transform.position = targetTransformZPlus.transform.position;
            setTransformZMinus.transform.position = targetTransformZMinus.transform.position;

            // Clearing the flag stops the reset from repeating every frame.
            CubeDeathZone.dead = false;
        }
    }

    public virtual void Main()
    {
    }
}
