// Stand-in for the AI package's state machine: only the active state, switched by name.
using UnityEngine;

public class AIBehaviors : MonoBehaviour
{
	public string activeState;
	public void ChangeActiveStateByName(string stateName) { activeState = stateName; }
}
