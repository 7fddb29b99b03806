/*
 * Runs a one-time tutorial keyed on the saved "tutorial" string. Start sets it to "fazendo" and
 * shows the first message only on mission 3, and only when it is not yet "fez". Each click handler
 * acts only while it reads "fazendo", so once clicouAumentar writes "fez", later visits skip the
 * tutorial.
 */
using UnityEngine;

[System.Serializable]

public class tutorialMelhoria : MonoBehaviour {

	public GameObject mensagem1;
	public GameObject mensagem2;
	public GameObject mensagem3;
	public GameObject mensagem4;
	public GameObject informacoes;
	public GameObject fundoPreto;
	public AudioClip select;    

	// Use this for initialization
	void Start () 
	{
		if (PlayerPrefs.GetInt("missaoAtual") == 3 && PlayerPrefs.GetString("tutorial") != "fez") {
			PlayerPrefs.SetString("tutorial", "fazendo");
			mensagem1.gameObject.SetActive (true);
			fundoPreto.gameObject.SetActive(true);
		}
	}

	public virtual  void clicouMelhorias()
	{
		if (PlayerPrefs.GetString("tutorial") == "fazendo") 
		{
			mensagem1.gameObject.SetActive (false);
			fundoPreto.gameObject.SetActive(false);
			mensagem2.gameObject.SetActive(true);
			informacoes.gameObject.SetActive(false);
		}
	}

	public virtual  void clicouCapacidadeTiros()
	{
		if (PlayerPrefs.GetString("tutorial") == "fazendo") 
		{
			mensagem2.gameObject.SetActive(false);
			mensagem3.gameObject.SetActive(true);
			informacoes.gameObject.SetActive(true);
		}
	}

	public virtual  void clicouAumentar()
	{
		if (PlayerPrefs.GetString("tutorial") == "fazendo") 
		{
			this.audio.PlayOneShot(select);
			mensagem3.gameObject.SetActive(false);
			mensagem4.gameObject.SetActive(true);
			PlayerPrefs.SetString("tutorial", "fez");
		}
	}
	
	/// <summary>
	/// Leaves the flag as it is, so dismissing before clicouAumentar keeps "fazendo" and Start
	/// shows the tutorial again next time.
	/// </summary>
	public virtual  void descartarMensagens()
	{
		mensagem1.gameObject.SetActive (false);
		mensagem2.gameObject.SetActive(false);
		mensagem3.gameObject.SetActive(false);
		mensagem4.gameObject.SetActive(false);
		fundoPreto.gameObject.SetActive(false);
	}
    
   
}
