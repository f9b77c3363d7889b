// Stand-in for CharacterMotor, the character motor of Unity's Standard Assets: only
// movement.maxForwardSpeed, which PlayerController reads and sets.
using UnityEngine;

public class CharacterMotor : MonoBehaviour
{
	public CharacterMotorMovement movement = new CharacterMotorMovement();
}

[System.Serializable]
public class CharacterMotorMovement
{
	public float maxForwardSpeed = 10.0f;
}
