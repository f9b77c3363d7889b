using UnityEngine;

[System.Serializable]
public class LevelReloadTrigger : MonoBehaviour
{

    public GameObject target;

    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Play with no clip name starts target's default animation clip.
        if (other.tag == "LoadLevel")
            target.animation.Play();
        Application.LoadLevel(Application.loadedLevel);
    }
}
