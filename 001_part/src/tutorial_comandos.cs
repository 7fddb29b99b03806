/*
 * Scripts a controls tutorial as timed steps. discartarMensagem swaps the mission text for the gun
 * and controls and starts deslizar. Update polls PlayerPrefs every frame: it starts
 * iniciarAjusteZoom once "zoom" reads "True", and shows or hides the shoot button from
 * "ajustarZoom", which that coroutine later sets to "true".
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class tutorial_comandos : MonoBehaviour {
	
	public GameObject zoomButton;
	public GameObject maoArma;
	public GameObject controles;
	public GameObject missao;
	public GameObject botaoOk;
	public AudioClip reload;
	public GameObject deslizeDedo;
	public GameObject dialogoSeta;
	public GameObject botaoShot;
	public GameObject botaoReload;
	public GameObject ajusteZoom;
	public GameObject dialogoAtirar;
	public AudioClip letsGo;
	
	public bool apareceuAjusteZoom = false;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	public virtual  void discartarMensagem()
	{
		PlayerPrefs.SetString ("mensagemIntro", "false");
		this.audio.PlayOneShot(reload);
		this.audio.PlayOneShot(letsGo);
		missao.gameObject.SetActive (false);
		zoomButton.gameObject.SetActive (false);
		maoArma.gameObject.SetActive (true);
		controles.gameObject.SetActive(true);
		botaoOk.gameObject.SetActive (false);
		StartCoroutine(deslizar());
		
	}

	/// <summary>
	/// The swipe hint appears 1 second after OK and stays for 6 seconds; the arrow and zoom button
	/// appear at 8 seconds.
	/// </summary>
	public virtual  IEnumerator deslizar()
	{
		yield return new WaitForSeconds (1);
		deslizeDedo.gameObject.SetActive (true);
		yield return new WaitForSeconds (6);
		deslizeDedo.gameObject.SetActive (false);
		yield return new WaitForSeconds (1);
		dialogoSeta.gameObject.SetActive (true);
		zoomButton.gameObject.SetActive(true);
	}

	public virtual  void Update()
	{
		if (PlayerPrefs.GetString ("zoom") == "True") 
		{
			dialogoSeta.gameObject.SetActive (false);
			
			// The flag keeps the sequence from restarting on every frame that zoom stays on.
			if (apareceuAjusteZoom == false)
			{
				apareceuAjusteZoom = true;
				StartCoroutine (iniciarAjusteZoom ());
			}
		}
		
		// Any value other than "false" shows the shoot button; the reload button stays hidden
		// either way.
		if (PlayerPrefs.GetString ("ajustarZoom") == "false") 
		{
			botaoShot.gameObject.SetActive (false);
			botaoReload.gameObject.SetActive(false);

		} else {
			botaoShot.gameObject.SetActive (true);
			botaoReload.gameObject.SetActive(false);
		}
	}

	public virtual  IEnumerator iniciarAjusteZoom ()
	{
		// Counting from zoom, the hint shows from 2 to 10 seconds, shooting is enabled at 12, and
		// the shoot dialog stays until 16.
		yield return new WaitForSeconds (2);
		ajusteZoom.gameObject.SetActive (true);
		yield return new WaitForSeconds (8);
		ajusteZoom.gameObject.SetActive (false);
		yield return new WaitForSeconds (2);
		PlayerPrefs.SetString ("ajustarZoom", "true");
		dialogoAtirar.gameObject.SetActive (true);
		yield return new WaitForSeconds (4);
		dialogoAtirar.gameObject.SetActive (false);
	}
}
