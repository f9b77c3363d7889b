/*
 * Runs a three-slot menu on a rolling cube. steps holds the selected slot: S rolls forward one
 * slot up to 2, W rolls back one slot down to 0, and Return acts on the current slot. Each roll
 * plays an animation and moves the cube by 15.6 units in z and y, with W and S swapping which
 * prompt object is visible. Slot 0 loads levelToLoad, slot 1 only prints, and slot 2 quits.
 */
using UnityEngine;

[System.Serializable]
public class MenuCube : MonoBehaviour
{

    public string levelToLoad;

    public bool animated;

    public bool Wblock;

    public bool Sblock;

    public int steps;

    public GameObject W;

    public GameObject S;

    // Use this for initialization
    public virtual void Start()
    {
        // Start shows the W prompt and applies the same +15.6 z and -15.6 y shift as one forward
        // roll, without changing steps.
        W.active = true;
        S.active = false;
        animation.Play("Stopped");
        var v3Temp = transform.position;
        v3Temp.z = transform.position.z + 15.6f;
        transform.position = v3Temp;
        var v3Temp2 = transform.position;
        v3Temp2.y = transform.position.y - 15.6f;
        transform.position = v3Temp2;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // A new S press is ignored while Roll is still playing, but it can interrupt a RollBack.
        if (Input.GetKeyDown("s") && !animation.IsPlaying("Roll"))
        {
            if (animation.IsPlaying("Roll") == false)
                animated = false;
            if (animation.IsPlaying("RollBack") == false)
                animated = false;
            if (animation.IsPlaying("Roll") == true)
                animated = true;
            if (animation.IsPlaying("RollBack") == true)
                animated = true;
            // For example, starting at 0, two S presses reach 2 and a third is ignored, so the
            // cube never rolls past the last slot.
            if (steps != 2)
            {
                steps += 1;
                W.active = true;
                S.active = false;
                animation.Play("Roll");
                var v3Temp = transform.position;
                v3Temp.z = transform.position.z + 15.6f;
                transform.position = v3Temp;
                var v3Temp2 = transform.position;
                v3Temp2.y = transform.position.y - 15.6f;
                transform.position = v3Temp2;
            }
        }
        // A new W press is ignored while RollBack is still playing, and at slot 0 it does nothing.
        if (Input.GetKeyDown("w") && !animation.IsPlaying("RollBack"))
        {
            if (animation.IsPlaying("Roll") == false)
                animated = false;
            if (animation.IsPlaying("RollBack") == false)
                animated = false;
            if (animation.IsPlaying("Roll") == true)
                animated = true;
            if (animation.IsPlaying("RollBack") == true)
                animated = true;
            if (steps != 0)
            {
                steps -= 1;
                W.active = false;
                S.active = true;
                animation.Play("RollBack");
                var v3Temp3 = transform.position;
                v3Temp3.z = transform.position.z - 15.6f;
                transform.position = v3Temp3;
                var v3Temp4 = transform.position;
                v3Temp4.y = transform.position.y + 15.6f;
                transform.position = v3Temp4;
            }
        }
        // Return reads steps as it is at this moment, so pressing it during a roll acts on the
        // slot the roll is heading to.
        if (Input.GetKeyDown("return"))
        {
            print("enter");
            if (steps == 0)
                Application.LoadLevel(levelToLoad);
            if (steps == 1)
                print("1");
            if (steps == 2)
            {
                Application.Quit();
            }
        }
    }
}
