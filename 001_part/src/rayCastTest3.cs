/*
 * Counts kills, stores a damage value, clears missaoCumprida at start and finds GerenciadorNPC on
 * LevelManager.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class rayCastTest3 : MonoBehaviour 
{
	public Transform sangue;
	public Transform tiroExplosion;
	public GameObject buracoBala;
	public GameObject bala;

	public int numeroInimigos;
	public int inimigosTotais;
	public float timeScale;
	public int dano;
	
	
	private Vector3 lineTransform;
	private Vector3 startTransform;

	private GerenciadorNPC gerenciadorNPC;

	public virtual void setDano(int quantDano)
	{
		dano = quantDano;
	}
	
	void Start()
	{
		lineTransform = this.transform.position;
		startTransform = transform.position;
		PlayerPrefs.SetString ("missaoCumprida", "false");

		// Expects a scene object named exactly LevelManager carrying GerenciadorNPC; without it
		// this line throws.
		gerenciadorNPC = (GerenciadorNPC)GameObject.Find("LevelManager").GetComponent(typeof(GerenciadorNPC));
	}

	/// <summary>
	/// Adds one per call; bala sends a message of this name on head or boss hits.
	/// </summary>
	public virtual  void morreuInimigo ()
	{
		numeroInimigos++;
	}

	IEnumerator iniciarRay ()
	{
		yield return new WaitForSeconds (2);
		lineTransform = this.transform.position;
		startTransform = transform.position;
	}
}
