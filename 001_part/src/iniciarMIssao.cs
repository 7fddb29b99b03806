/*
 * Shows the mission start: discartarMensagem saves in PlayerPrefs that the intro was dismissed,
 * plays two clips, hides the mission panel and OK button, and shows the weapon hand, controls,
 * zoom button and enemies.
 */
using UnityEngine;

public class iniciarMIssao : MonoBehaviour
{
public GameObject zoomButton;
public GameObject maoArma;
public GameObject controles;
public GameObject missao;
public GameObject botaoOk;
	public AudioClip reload;
	public AudioClip letsGo;
public GameObject inimigo1;
public GameObject inimigo2;
public GameObject inimigo3;
public GameObject inimigo4;
public GameObject inimigo5;
// Use this for initialization
void  Start ()
{

}

   
public  void  discartarMensagem (){

	PlayerPrefs.SetString("mensagemIntro", "false");

	// PlayOneShot does not cut off a clip already playing, so both sounds overlap.
	audio.PlayOneShot(reload);
	audio.PlayOneShot(letsGo);
		missao.gameObject.SetActive(false);
		maoArma.gameObject.SetActive(true);
		controles.gameObject.SetActive(true);
		botaoOk.gameObject.SetActive(false);
		zoomButton.gameObject.SetActive(true);
		// An exception here is caught and ignored, and enemies after the one that threw stay as
		// they were.
		try{
		inimigo1.gameObject.SetActive(true);
inimigo2.gameObject.SetActive(true);
inimigo3.gameObject.SetActive(true);
inimigo4.gameObject.SetActive(true);
inimigo5.gameObject.SetActive(true);
		}catch(System.Exception){
		
		}
}
}
