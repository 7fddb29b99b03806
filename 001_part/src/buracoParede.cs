using UnityEngine;
using System.Collections;

[System.Serializable]

public class buracoParede : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		StartCoroutine (destroiB ());
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public virtual  IEnumerator destroiB ()
	{
		// Bullet holes last 10 seconds of scaled time, so slow motion keeps them longer.
		yield return new WaitForSeconds (10);
		Destroy (this.gameObject);
	}
}
