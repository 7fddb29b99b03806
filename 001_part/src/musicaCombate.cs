/*
 * Plays the combat clip once per scene load, and stops the audio once the mission is marked
 * complete.
 */
using UnityEngine;

public class musicaCombate : MonoBehaviour {
public AudioClip jh;
	// Use this for initialization
	void Start () {
	// Resetting the flag lets iniciarMusica play again after each load.
	PlayerPrefs.SetString("musicaCombate", "false");
	
	}
	
public  void  iniciarMusica (){
if(PlayerPrefs.GetString("musicaCombate")=="false"){
PlayerPrefs.SetString("musicaCombate", "true");
		audio.PlayOneShot(jh);

}

if(PlayerPrefs.GetString("missaoCumprida") =="true"){
audio.Stop();
}

	}
}
