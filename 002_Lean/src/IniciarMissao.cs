/*
 * Starts a mission from its intro screen: Iniciar saves the intro flag as false, plays the reload
 * sound, swaps the intro panel, OK button and start camera for the weapon, controls and zoom
 * button, then starts MudarEstados.
 */
using UnityEngine;
using System.Collections;
public class IniciarMissao : MonoBehaviour {
	
	public GameObject cameraTelaInicial;
	
	public GameObject botaoZoom;
	public GameObject maoArma;
	public GameObject controles;
	public GameObject missao;
	public GameObject botaoOK;
	public AudioClip reload;




	public GameObject[] inimigos;
	public string[] estadosIniciaisDosInimigos;
	public int tempoParaMudarEstado;


	public void Iniciar()
	{
		PlayerPrefs.SetString ("mensagemIntro", "false");
		audio.PlayOneShot(reload);

		missao.gameObject.SetActive(false);
		maoArma.gameObject.SetActive(true);
		controles.gameObject.SetActive(true);
		botaoOK.gameObject.SetActive(false);
		botaoZoom.gameObject.SetActive(true);
		cameraTelaInicial.SetActive (false);
		StartCoroutine ("MudarEstados");
	}



	/// <summary>
	/// Enemy i gets state i by index, and the wait runs before each one, so the delays add up: with
	/// a wait of 3, three enemies change at 3, 6 and 9 seconds.
	/// </summary>
	public IEnumerator MudarEstados(){

		for (int i = 0; i < inimigos.Length; i++) {

			//AQUI ESPERA DO TEMPO APROPRIADO PARA MUDANCAS DOS ESTADOS, PARA ESPERAR..SE O INIMIGO COMECAR COM JA FICAR PROCURANDO, EH CHATO ^.^
			yield return new WaitForSeconds(tempoParaMudarEstado);
			AIBehaviors behaviorAtual = inimigos[i].GetComponent<AIBehaviors>();
			string estadoAtual = estadosIniciaisDosInimigos[i];


			behaviorAtual.ChangeActiveStateByName(estadoAtual);
		}

	}

}
