/*
 * On Start, shows the rating panel when "missaoAtual" equals one of four milestone values and
 * "avaliou" isn't "sim".
 */
using System;
using UnityEngine;

[System.Serializable]
public class rating : MonoBehaviour
{
	public GameObject ratingPainel;
	public AudioClip select;

	public virtual void  Start (){
		if(PlayerPrefs.GetInt("missaoAtual", 0) == 8 && PlayerPrefs.GetString("avaliou") != "sim")
			ratingPainel.gameObject.SetActive(true);
		if(PlayerPrefs.GetInt("missaoAtual", 0) == 15 && PlayerPrefs.GetString("avaliou") != "sim")
			ratingPainel.gameObject.SetActive(true);
		if(PlayerPrefs.GetInt("missaoAtual", 0) == 25 && PlayerPrefs.GetString("avaliou") != "sim")
			ratingPainel.gameObject.SetActive(true);
		if(PlayerPrefs.GetInt("missaoAtual", 0) == 35 && PlayerPrefs.GetString("avaliou") != "sim")
			ratingPainel.gameObject.SetActive(true);
	}

	/// <summary>
	/// Setting "avaliou" to "sim" keeps the panel from ever reappearing, after which the store page
	/// opens. naoAvaliar only closes the panel, so it shows again on a later Start at a milestone.
	/// </summary>
	public virtual void  avaliar (){
		PlayerPrefs.SetString("avaliou", "sim");
		ratingPainel.gameObject.SetActive(false);
		audio.PlayOneShot(select);
		Application.OpenURL("market://details?id=com.elrevel.sniper.deer.hunter");
	}

	public virtual void  naoAvaliar (){
		ratingPainel.gameObject.SetActive(false);
		audio.PlayOneShot(select);
	}
}
