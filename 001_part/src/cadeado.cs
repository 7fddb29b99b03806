/*
 * Adds one to the saved "chave" count when the player touches it; exactly 5 loads pontosFase1,
 * otherwise the pickup disappears.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class cadeado : MonoBehaviour {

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

			if (qtdChave == 5)
			{
				Application.LoadLevel("pontosFase1");
				yield break;
			}



			// Destroying at once would also cut off the clip playing on this object.
			yield return new WaitForSeconds (0.3f);
			Destroy (this.gameObject);
		}
	}
}
