/*
 * Turns every listed object off in Awake and back on in Start, so each one is cycled off and on at
 * startup.
 */
using UnityEngine;

public class InitializerManager : MonoBehaviour {
    public GameObject[] gameObjects;

	void Awake () {
        foreach (GameObject go in gameObjects)
            go.SetActive(false);
	}

    void Start()
    {
        foreach (GameObject go in gameObjects)
            go.SetActive(true);

    }
}
