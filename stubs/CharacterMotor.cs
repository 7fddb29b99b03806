// Stand-in for Standard Assets' CharacterMotor: keeps the input that FPSInputController hands it.
using UnityEngine;

public class CharacterMotor : MonoBehaviour
{
	public Vector3 inputMoveDirection;
	public bool inputJump;
}
