/*
 * Shows the texture for the shared static BlocksLeft count, and once the count reaches zero,
 * removes the persistent timer object and activates both transition objects.
 */
using UnityEngine;

[System.Serializable]
public class NumberCounter : MonoBehaviour
{

    public string levelToLoad;

    public GameObject transitionObject;

    public GameObject transitionObjectSecondary;

    public Texture[] textures;

    public float changeInterval = 0.33f;

    public GameObject newTimer;

    /// <summary>
    /// Static, so every instance and any other script reads and changes the same count.
    /// </summary>
    public static int BlocksLeft = 21;

    public virtual void Update()
    {
        // This runs every frame while the count is zero, so the find and destroy and the
        // activations are repeated.
        if (BlocksLeft == 0)
        {
            newTimer = GameObject.Find("TimerCounterDontDestroyNew");
            Destroy(newTimer);
            transitionObject.active = true;
            transitionObjectSecondary.active = true;
        }
        if (textures.Length == 0)
            return;
        var index = BlocksLeft;
        // The modulo wraps the count into the array: with 21 blocks and 10 textures, texture 1 is
        // shown.
        index %= textures.Length;
        renderer.material.mainTexture = textures[index];
    }
}
