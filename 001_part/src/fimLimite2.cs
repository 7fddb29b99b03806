/*
 * Fails the mission the first time a collider tagged "cabeca" enters this trigger while the
 * "missaoCumprida" preference is the string "false".
 */
using UnityEngine;
using System.Collections;

public class fimLimite2 : MonoBehaviour {

	public GameObject menuFalha;
	public AudioClip audioGameOver;
	public bool temExplosao;
	public GameObject explosion;
	public AudioClip explosionAudio;
	public bool jaAcionou;
	void Start () {
	
	}
	
	public virtual IEnumerator OnTriggerEnter(Collider other) {
			if(other.tag=="cabeca" && PlayerPrefs.GetString("missaoCumprida")=="false" && !jaAcionou){
			jaAcionou=true;
			// With temExplosao set, the touching object is destroyed and an explosion plays for a
			// second before the fail menu. Without it, the menu shows at once.
			if(temExplosao){
				Destroy(other.gameObject);
				Instantiate(explosion, transform.position, transform.rotation);
				audio.PlayOneShot(explosionAudio);
				yield return new WaitForSeconds(1);
				menuFalha.gameObject.SetActive(true);
				audio.PlayOneShot(audioGameOver);
			}
			if(!temExplosao){
				menuFalha.gameObject.SetActive(true);
				audio.PlayOneShot(audioGameOver);
			}
		}
	}
	
}
