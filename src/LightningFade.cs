using UnityEngine;

[System.Serializable]
public class LightningFade : MonoBehaviour
{

    // Use this for initialization
    public virtual void Start()
    {
        var lightningTower = GameObject.Find("LightningTower1");
        var color = lightningTower.renderer.material.color;
        // Zero alpha makes it invisible only with a shader that uses alpha.
        color.a = 0;
        lightningTower.renderer.material.color = color;
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
}
