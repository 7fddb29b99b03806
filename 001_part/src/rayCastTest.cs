/*
 * Resets missaoCumprida to "false" on start, so a timer running out counts as failure. It also
 * records its starting position and stores a damage amount given through setDano.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class rayCastTest : MonoBehaviour 
{
	public Transform sangue;
	public Transform tiroExplosion;
	public GameObject buracoBala;
	public GameObject bala;
	public Ray ray;
	public RaycastHit hit;
	public int numeroInimigos;
	public int inimigosTotais;

	public int dano;
	
	private Vector3 lineTransform;
	private Vector3 startTransform;


	
	void Start()
	{
		PlayerPrefs.SetString ("missaoCumprida", "false");
		lineTransform = this.transform.position;
		startTransform = transform.position;
	}

	/// <summary>
	/// Overwrites the previous damage value rather than adding to it.
	/// </summary>
	public virtual void setDano (int quantDano)
	{
		dano = quantDano;
	}

	IEnumerator iniciarRay ()
	{
		yield return new WaitForSeconds (2);
		lineTransform = this.transform.position;
		startTransform = transform.position;
	}
}
