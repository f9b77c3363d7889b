/*
 * Caps the speed of this object's Rigidbody at maxVelocity on every physics step, keeping the
 * direction and only scaling the length.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))][System.Serializable]
public class LimitVelocity : MonoBehaviour
{

    public float maxVelocity;

    private Rigidbody rb;

    private float sqrMaxVelocity;

    public virtual void Awake()
    {
        rb = rigidbody;
        // Caches the square of the inspector value so FixedUpdate can compare against sqrMagnitude
        // without a square root.
        SetMaxVelocity(maxVelocity);
    }

    /// <summary>
    /// Call this at runtime instead of writing maxVelocity directly, so the cached square stays in
    /// step with it.
    /// </summary>
    public virtual void SetMaxVelocity(float maxVelocity)
    {
        this.maxVelocity = maxVelocity;
        sqrMaxVelocity = maxVelocity * maxVelocity;
    }

    public virtual void FixedUpdate()
    {
        var vel = rb.velocity;
        // With maxVelocity 10, the squared limit is 100: velocity (9,12,0) has squared length 225,
        // so it becomes (0.6,0.8,0) times 10 = (6,8,0), while (6,8,0) gives exactly 100 and is
        // left alone.
        if (vel.sqrMagnitude > sqrMaxVelocity)
            rb.velocity = vel.normalized * maxVelocity;
    }
}
