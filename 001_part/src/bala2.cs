using UnityEngine;
using System.Collections;

[System.Serializable]

public class bala2 : MonoBehaviour {

	public  GameObject posicaoColider;
	public GameObject buracoParede;
	public GameObject sangue;

	// Use this for initialization
	void Start () {
	
	}
	
	// Converte a força da bola para direção e velocidade.
	public virtual  void FixedUpdate ()
	{
		// Sets the speed again every physics step: 70 units per second along forward.
		this.rigidbody.velocity = this.transform.forward*70;

	}
	
	/// <summary>
	/// Unity allows this trigger handler to be a coroutine. The blood is removed by a timed Destroy,
	/// since a coroutine stops with the destroyed bullet.
	/// </summary>
	public virtual  IEnumerator OnTriggerEnter( Collider other  ){
		
		if( other.tag == "parede" ){
			
			Destroy(this.gameObject);
			
		}

		if (other.tag == "chao") {

			Destroy (this.gameObject);
		}
		
		if (other.tag == "cabeca")
		{
			GameObject cabecaSangue = (GameObject)Instantiate (sangue, posicaoColider.transform.position, posicaoColider.transform.rotation);
			Destroy (cabecaSangue, 0.5f);
			Destroy (this.gameObject);
			yield break;
			
		}
		
	}
	
}
