/*
 * Counts a time limit down once per second after comecarCronometro is called. On reaching zero
 * with missaoCumprida still "false", it plays the game-over clip, hides the controls and shows
 * menuFalha one second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]

public class tempoBonus : MonoBehaviour 
{
	public int tempoLimite;
	public GameObject menuFalha;
	public GameObject controles;
	public AudioClip gameOver;
	public Text tempoHUD;
	public bool comecou;

	public virtual  void comecarCronometro ()
	{
		// Repeat calls are ignored, so the timer never ticks twice per second.
		if (comecou == false)
		{
			comecou = true;
			InvokeRepeating ("tirarTempo", 1,1);
		}
	}

	public virtual void tirarTempo()
	{
		tempoLimite--;
		tempoHUD.text = tempoLimite.ToString ();
		// The countdown stops at zero, whether or not the mission is done.
		if (tempoLimite == 0)
			CancelInvoke ("tirarTempo");
		if (tempoLimite == 0 && PlayerPrefs.GetString ("missaoCumprida") == "false") 
		{
			this.audio.PlayOneShot(gameOver);
			controles.gameObject.SetActive(false);
			StartCoroutine (quebrarTela ());
		}
	}

	public virtual  IEnumerator quebrarTela()
	{
		yield return new WaitForSeconds (1);
		menuFalha.gameObject.SetActive (true);
	}
}
