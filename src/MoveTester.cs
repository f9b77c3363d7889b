/*
 * Slides this object in a straight line from pointA to pointB over three seconds, starting as soon
 * as it starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MoveTester : MonoBehaviour
{

    public Vector3 pointB;

    public Vector3 pointA;

    public virtual IEnumerator Start()
    {
        yield return StartCoroutine(MoveObject(transform, pointA, pointB, 3f));
    }

    public virtual IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        var i = 0.0f;
        // rate is the fraction of the path covered per second, so a 3-second move adds about
        // 0.0056 per frame at 60 frames per second.
        var rate = 1.0f / time;
        while (i < 1.0f)
        {
            i += Time.deltaTime * rate;
            // Lerp clamps i to 1, so the frame that overshoots still lands exactly on endPos
            // before the loop ends.
            thisTransform.position = Vector3.Lerp(startPos, endPos, i);
            yield return null;
        }
    }
}
