/*
 * Starts a once-per-second countdown as soon as the object starts. If it reaches zero while
 * missaoCumprida is "false", it disables the controls, shows the broken-screen image, plays three
 * clips at once and opens menuFalha a second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class tempoSoldadosRio : MonoBehaviour 
{
	public int tempoLimite;
	public GameObject menuFalha;
	public GameObject controles;
	public AudioClip gameOver;
	public GameObject broke_screen;
	public AudioClip glass_break;
	public AudioClip enemyShot;
	public bool comecou;

	void Start()
	{
		// The first tick comes after one second, so a tempoLimite of 3 fails at the third second.
		InvokeRepeating ("tirarTempo", 1,1);
	}
	
	public virtual  void tirarTempo()
	{
		tempoLimite--;
		// Stops on the tick that hits exactly zero, and fails there only while the mission flag
		// reads "false".
		if (tempoLimite == 0)
			CancelInvoke ("tirarTempo");
		if (tempoLimite == 0 && PlayerPrefs.GetString ("missaoCumprida") == "false") 
		{
			this.audio.PlayOneShot(gameOver);
			controles.gameObject.SetActive(false);
			broke_screen.gameObject.SetActive(true);
			this.audio.PlayOneShot(enemyShot);
			this.audio.PlayOneShot(glass_break);
			StartCoroutine (quebrarTela ());
		}
	}
	
	public virtual  IEnumerator quebrarTela()
	{
		yield return new WaitForSeconds (1);
		menuFalha.gameObject.SetActive (true);
	}
}
