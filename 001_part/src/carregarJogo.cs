/*
 * Loads the "menu" scene as soon as this component starts.
 */
using UnityEngine;

public class carregarJogo : MonoBehaviour {

	void Start () {
		Application.LoadLevel("menu");
	}

}
