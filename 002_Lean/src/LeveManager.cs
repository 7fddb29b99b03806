/*
 * Empty MonoBehaviour: its constructor, Start and Update do nothing.
 */
using UnityEngine;

public class LeveManager : MonoBehaviour {

	public LeveManager () {
	
	}

	void Start () {
	}
	
	void Update () {

	}
}
