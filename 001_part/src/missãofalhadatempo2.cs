/*
 * Runs a mission countdown. comecarCronometro starts a once-per-second tick, guarded by comecou so
 * it happens only once, and each tick lowers tempoLimite and shows it in tempoText. At zero, if
 * the mission isn't marked done, it hides the controls, plays the failure sounds and shows
 * menuFalha a second later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class missãofalhadatempo2 : MonoBehaviour
{
	public int tempoLimite;
	public GameObject menuFalha;
	public GameObject controles;
	public AudioClip gameOver;
	public AudioClip glass_break;
	public AudioClip enemyShot;
	public bool comecou;
	public Text tempoText;

	public virtual void  Start (){
	}

	public virtual void  comecarCronometro (){
		if(!comecou){
			comecou = true;
			InvokeRepeating("tirarTempo", 1, 1);
		}
	}

	public virtual void  tirarTempo (){
		tempoLimite--;
		tempoText.text = tempoLimite.ToString();
		// The countdown stops at 0, and fails there only while "missaoCumprida" is "false".
		if(tempoLimite == 0)
			CancelInvoke("tirarTempo");
		if(tempoLimite == 0 && PlayerPrefs.GetString("missaoCumprida") == "false"){
			audio.PlayOneShot(gameOver);
			controles.gameObject.SetActive(false);
			audio.PlayOneShot(enemyShot);
			audio.PlayOneShot(glass_break);
			StartCoroutine(quebrarTela());
		}
	}

	public virtual IEnumerator  quebrarTela (){
		yield return new WaitForSeconds(1);
		menuFalha.gameObject.SetActive(true);
	}
}
