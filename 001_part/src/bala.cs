/*
 * Moves a fired bullet at 20 units per second along its own forward axis while the game runs at
 * 0.3 speed, then ends it by trigger tag. A wall, like the 7-second timeout, reports to
 * gerenciadorObjetivos on the object named "Main Camera". A floor just removes it. A head or boss
 * hit messages the victim's root, spawns blood and lingers.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class bala : MonoBehaviour {

	public  GameObject posicaoColider;
	public GameObject buracoParede;
	public GameObject sangue;
	public AudioClip somBala;
	public bool acertou;
	public AudioClip somAtingiu;

	public GameObject MainCamera;
	

	// Use this for initialization
	void Start () 
	{
		StartCoroutine (destruir());
		this.audio.PlayOneShot(somBala);
		// Slows the whole game while the bullet flies; the wall, floor, head and timeout paths set
		// the scale back to 1.
		Time.timeScale = 0.3f;
	}
	
	// Converte a força da bola para direção e velocidade.
	public virtual  void FixedUpdate ()
	{

		// Velocity is reset every physics step, so nothing else slows the bullet; after a hit it
		// is held still until its delayed removal.
		if (acertou ==false)
			this.rigidbody.velocity = this.transform.TransformDirection(new Vector3(0, 0, 20));
		else
			this.rigidbody.velocity = new Vector3(0, 0, 0);
	}
	
	public virtual  void OnTriggerEnter( Collider other  ){
		
		if( other.tag == "parede" ){
			
			GameObject gerenciadorObjetivo = GameObject.Find("Main Camera");
			gerenciadorObjetivos gerenciadorObj = (gerenciadorObjetivos)gerenciadorObjetivo.GetComponent(typeof(gerenciadorObjetivos));
			gerenciadorObj.inimigosMortos();
			Time.timeScale = 1;
			Destroy(this.gameObject);
			
			
		}

		if (other.tag == "chao")
		{
			Time.timeScale = 1;
			Destroy (this.gameObject);
		}

		
		if (other.tag == "cabeca" || other.tag == "boss")
		{
			other.transform.root.SendMessage("morreuInimigo", SendMessageOptions.DontRequireReceiver);
			Instantiate (sangue, posicaoColider.transform.position, posicaoColider.transform.rotation);
			acertou = true;
			this.transform.GetChild(3).renderer.enabled = false;
			this.audio.PlayOneShot(somAtingiu);
			Time.timeScale = 1;

			Destroy (this.gameObject,3);
		}
		
	}

	
	
	public virtual  IEnumerator destruir ()
	{
		
		// WaitForSeconds counts scaled time, so at a scale of 0.3 this takes about 23 real
		// seconds.
		yield return new WaitForSeconds (7);
		GameObject gerenciadorObjetivo = GameObject.Find("Main Camera");
		gerenciadorObjetivos gerenciadorObj = (gerenciadorObjetivos)gerenciadorObjetivo.GetComponent(typeof(gerenciadorObjetivos));
		gerenciadorObj.inimigosMortos();
		Time.timeScale = 1;
		Destroy(this.gameObject);
	}
	
	
}
