/*
 * On the first collider tagged "cabeca", plays the bope death animation and sound, then shows the
 * fail menu with the game-over clip one second later.
 */
using UnityEngine;
using System.Collections;

public class fimLimiteBope : MonoBehaviour {

	public GameObject menuFalha;
	public AudioClip audioGameOver;
	public GameObject bope;
	public AudioClip morreu;
	public bool jaAcionou;

	void Start () {
	
	}
	
	public virtual IEnumerator OnTriggerEnter(Collider other) {
			if(other.tag=="cabeca" && !jaAcionou){
			jaAcionou=true;
			bope.animation.Play("death");
				audio.PlayOneShot(morreu);
				yield return new WaitForSeconds(1);
			menuFalha.gameObject.SetActive(true);
			audio.PlayOneShot(audioGameOver);
		}
	}
}
