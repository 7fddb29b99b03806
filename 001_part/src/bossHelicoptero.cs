/*
 * Runs once, when a collider tagged "boss" enters this trigger. It hides the boss's root object,
 * plays the rotor sound and helicopter climb, then activates the bomb, and opens the reward menu
 * 15.5 seconds after entry.
 */
using UnityEngine;
using System.Collections;

public class bossHelicoptero : MonoBehaviour {

	public AudioClip audioGameOver;
	public GameObject helicoptero;
	public AudioClip somRotor;
	public AudioClip morreu;
	public bool jaAcionou;
	public GameObject bomba;
	
	
	void Start () {
	}
	
	IEnumerator OnTriggerEnter(Collider other){
		
		if(other.tag=="boss" && !jaAcionou){
			// Set before the first wait, so boss contacts during the sequence are ignored.
			jaAcionou=true;
			other.transform.root.gameObject.SetActive(false);
			yield return new WaitForSeconds(2);
			audio.PlayOneShot(somRotor);
			helicoptero.animation.Play("helicopterosubindo");
			yield return new WaitForSeconds(7.5f);
			bomba.gameObject.SetActive(true);
			yield return new WaitForSeconds(6);
			GameObject gerenciadorObjetivo = GameObject.Find("Main Camera");
			StartCoroutine(gerenciadorObjetivo.GetComponent<gerenciadorObjetivos>().chamarMenuRecompensa());
		}
		
	}
	
}
