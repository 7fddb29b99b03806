/*
 * Clears missaoCumprida to "false" when it starts, records its position, and holds a damage amount
 * set through setDano. iniciarRay can record the position again after two seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class rayCastTest_antigo : MonoBehaviour 
{
	public Transform sangue;
	public Transform tiroExplosion;
	public GameObject buracoBala;
	public GameObject bala;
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
	/// The last call wins.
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
