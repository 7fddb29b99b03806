using System;
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterMotor))]
[AddComponentMenu("Character/FPS Input Controller")]
public class FPSInputController : MonoBehaviour
{
	private CharacterMotor motor;

	public FPSInputController()
	{}

	public virtual void  Awake()
	{
		// RequireComponent puts a CharacterMotor on this object, so this lookup finds one.
		motor = (CharacterMotor) GetComponent(typeof(CharacterMotor));
	}

	public virtual void  Update()
	{
		// Get the input vector from kayboard or analog stick
		Vector3 directionVector = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
		
		// Skipping zero input keeps the division below from dividing by a zero length.
		if (directionVector != Vector3.zero)
		{
			// Get the length of the directon vector and then normalize it
			// Dividing by the length is cheaper than normalizing when we already have the length anyway
			float directionLength = directionVector.magnitude;
			// Example: a diagonal key press gives length 1.41, clamped to 1; a half-tilted stick
			// at 0.5 becomes 0.25 after squaring.
			directionVector /= directionLength;
			
			// Make sure the length is no bigger than 1
			directionLength = Mathf.Min(1, directionLength);
			
			// Make the input vector more sensitive towards the extremes and less sensitive in the middle
			// This makes it easier to control slow speeds when using analog sticks
			directionLength *= directionLength;
			
			// Multiply the normalized direction vector by the modified length
			directionVector *= directionLength;
		}
		
		// Apply the direction to the CharacterMotor
		motor.inputMoveDirection = transform.rotation * directionVector;
		motor.inputJump = Input.GetButton("Jump");
	}

	public virtual void  Main()
	{}
}
