/*
 * Runs the main menu. It plays the select sound, toggles the coin shop panels, loads the
 * "menuArma" scene after a fade, and asks appodealVideo and storeManager for free coins by
 * SendMessage. It also restores energy over time: VerificarTempo runs once at Start and then every
 * second, comparing the current time with a timestamp kept in PlayerPrefs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class menuPrincipal : MonoBehaviour
{ 
	public GameObject fade;
	public GameObject loading;
	public AudioClip select;
	public GameObject titulo;
	public GameObject moedasUI;
	public GameObject botoesIniciaisUI;
	public GameObject botaoVoltar;
	public GameObject freeCoinsFeedback;
	public GameObject feedBackFundosInsuficientes;
	public GameObject feedBackSemVideo;
	public Text contagemMoedas;

	public GameObject storeManager;
	public GameObject appodealVideo;

	public virtual void  Start (){
		VerificarTempo();
		InvokeRepeating("VerificarTempo", 1, 1);
	}

	public virtual void  irMenuArma (){
		audio.PlayOneShot(select);
		fade.gameObject.SetActive(true);
		StartCoroutine(jogarMissao());
	}

	/// <summary>
	/// The 2-second wait lets the fade play before the loading panel appears and the scene loads.
	/// </summary>
	public virtual IEnumerator  jogarMissao (){
		yield return new WaitForSeconds(2);
		loading.gameObject.SetActive(true);
		Application.LoadLevel("menuArma");
	}

	public virtual void  moedas (){
		storeManager.SendMessage("UpdatePackPrices", SendMessageOptions.DontRequireReceiver);
		audio.PlayOneShot(select);
		titulo.gameObject.SetActive(false);
		moedasUI.gameObject.SetActive(true);
		botoesIniciaisUI.gameObject.SetActive(false);
		botaoVoltar.gameObject.SetActive(true);
	}

	public virtual void  voltarMoedas (){
		audio.PlayOneShot(select);
		titulo.gameObject.SetActive(true);
		moedasUI.gameObject.SetActive(false);
		botoesIniciaisUI.gameObject.SetActive(true);
		botaoVoltar.gameObject.SetActive(false);
	}

	/// <summary>
	/// Works like the weapon menu's msgFreeCoins, but this menu grants 100 coins.
	/// </summary>
	public virtual void  msgFreeCoins ( bool  hasVideo  ){
		if(hasVideo){
			appodealVideo.SendMessage("ShowRewardedVideo",  SendMessageOptions.DontRequireReceiver);
			freeCoinsFeedback.gameObject.SetActive(true);
			storeManager.SendMessage("GiveCoins", 100, SendMessageOptions.DontRequireReceiver);
		}
		else{
			feedBackSemVideo.SetActive(true);
		}
	}

	public virtual void  freeCoins (){
		appodealVideo.SendMessage("msgIsRewardedVideoLoaded", transform, SendMessageOptions.DontRequireReceiver);
	}

	public virtual void  fecharFreeCoins (){
		freeCoinsFeedback.gameObject.SetActive(false);
		feedBackSemVideo.gameObject.SetActive(false);
	}

	/// <summary>
	/// Grants 10 energy when at least an hour has passed since the stored "TimeMenu" timestamp,
	/// then stores the current time, to the minute. A long absence still yields a single grant:
	/// five hours away gives 10 energy and resets the clock. With no stored keys the defaults form
	/// a time far in the past, so the first check grants energy.
	/// </summary>
	public virtual void  VerificarTempo (){
		int ano = PlayerPrefs.GetInt("TimeMenu.Ano", 1900);
		int mes = PlayerPrefs.GetInt("TimeMenu.Mes", 1);
		int dia = PlayerPrefs.GetInt("TimeMenu.Dia", 1);
		int hora = PlayerPrefs.GetInt("TimeMenu.Hora", 1);
		int minuto = PlayerPrefs.GetInt("TimeMenu.Minuto", 1);
		var playerTime = new DateTime(ano, mes, dia, hora, minuto, 00);
		var systemTime = DateTime.Now;
		var diferenca = systemTime - playerTime;
		if(diferenca.TotalHours >= 1){
			storeManager.SendMessage("GiveEnergy", 10, SendMessageOptions.DontRequireReceiver);
			PlayerPrefs.SetInt("TimeMenu.Ano", DateTime.Now.Year);
			PlayerPrefs.SetInt("TimeMenu.Mes", DateTime.Now.Month);
			PlayerPrefs.SetInt("TimeMenu.Dia", DateTime.Now.Day);
			PlayerPrefs.SetInt("TimeMenu.Hora", DateTime.Now.Hour);
			PlayerPrefs.SetInt("TimeMenu.Minuto", DateTime.Now.Minute);
		}
	}
}
