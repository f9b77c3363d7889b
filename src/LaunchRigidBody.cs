using UnityEngine;

[System.Serializable]
public class LaunchRigidBody : MonoBehaviour
{

    public AudioClip pass;

    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }

    /// <summary>
    /// Only colliders tagged "launcher" push this body; the force is applied along negative Z.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "launcher")
        {
            rigidbody.AddForce(0, 0, -3000);
            audio.PlayOneShot(pass);
            print("it is working");
        }
    }
}
