/*
 * Player contact adds one to the saved "chave" count and loads pontosFase2 at 7; otherwise the
 * pickup is removed 0.3 seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class cadeado2 : MonoBehaviour {
	
	public AudioClip chaveSom;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	public virtual  IEnumerator OnTriggerEnter( Collider other  )
	{
		if (other.tag == "Player") 
		{
			this.audio.PlayOneShot (chaveSom);
			int qtdChave = PlayerPrefs.GetInt ("chave");
			qtdChave++;
			PlayerPrefs.SetInt ("chave", qtdChave);
			// A total already above 7, kept in PlayerPrefs from earlier play, never loads the
			// scene.
			if (qtdChave == 7)
			{
				Application.LoadLevel("pontosFase2");
				yield break;
			}
			
			
			
			yield return new WaitForSeconds (0.3f);
			Destroy (this.gameObject);
		}
	}
}
