using UnityEngine;

[System.Serializable]
public class MainMenuTimerDestroy : MonoBehaviour
{

    public GameObject timer;

    // Use this for initialization
    public virtual void Start()
    {
        // Destroys the first active object found with this exact name.
        timer = GameObject.Find("TimerCounterDontDestroyNew");
        Destroy(timer);
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
}
