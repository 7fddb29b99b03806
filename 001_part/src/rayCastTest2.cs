/*
 * Marks the mission as unfinished at start by writing "false" to missaoCumprida and keeps its
 * position, which iniciarRay records again after two seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class rayCastTest2 : MonoBehaviour 
{
	public Transform sangue;
	public Transform tiroExplosion;
	public GameObject buracoBala;
	public GameObject bala;
	public int numeroInimigos;
	public int inimigosTotais;
	
	
	private Vector3 lineTransform;
	private Vector3 startTransform;
	
	void Start()
	{
		// Any earlier mission result is cleared when this object starts.
		PlayerPrefs.SetString ("missaoCumprida", "false");
		lineTransform = this.transform.position;
		startTransform = transform.position;
	}

	IEnumerator iniciarRay ()
	{
		yield return new WaitForSeconds (2);
		lineTransform = this.transform.position;
		startTransform = transform.position;
	}
}
