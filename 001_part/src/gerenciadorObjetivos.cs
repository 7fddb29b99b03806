/*
 * Counts enemy kills and, once the count reaches the total, runs a timed victory sequence. The
 * mission reward is paid only when the mission unlocks one beyond the highest stored under
 * "missaoAtual" in PlayerPrefs. Coin grants, money refreshes and explosive-bullet spending go to
 * the store manager object by SendMessage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class gerenciadorObjetivos : MonoBehaviour
{
	public int numeroInimigos;
	public int inimigosTotais;
	public GameObject jogador;

	public AudioClip audioTiro;
	public AudioClip somVitoria;

	public GameObject recompensaMenu;
	public AudioClip cash;
	public AudioClip missaoCumpridaAudio;
	public int missaoDesbloqueada;
	public Transform storeManager;
	public int recompensa;

	public virtual void  Start (){
		storeManager = GameObject.Find("/IAP/SniperHero/StoreManager").transform;
	}

	public virtual void  inimigosMortos (){
		numeroInimigos ++;
		// This is an equality test, so the coroutine starts on the kill that makes the count equal
		// the total, and later kills pass it by.
		if(numeroInimigos == inimigosTotais){
			StartCoroutine(chamarMenuRecompensa());
		}
	}

	public virtual IEnumerator  chamarMenuRecompensa (){
		Text money = recompensaMenu.transform.FindChild("titulo").GetChild(4).GetComponent(typeof(Text)) as Text;

		int ultimaMissaoLiberada = PlayerPrefs.GetInt("missaoAtual");
		// Example: stored 3 and missaoDesbloqueada 4 pays the reward and stores 4, while replaying
		// that mission later shows "0".
		if(missaoDesbloqueada > ultimaMissaoLiberada){
			PlayerPrefs.SetInt("missaoAtual", missaoDesbloqueada);
			// The store manager is looked up again here, right before the coin messages are sent.
			storeManager = GameObject.Find("/IAP/SniperHero/StoreManager").transform;
			storeManager.SendMessage("GiveCoins", recompensa, SendMessageOptions.DontRequireReceiver);
			storeManager.SendMessage("CallUpdateMoney", SendMessageOptions.DontRequireReceiver);
			money.text = recompensa.ToString();
		}
		else{
			money.text = "0";
		}

		// The waits stage the ending: the player is hidden after 0.5 s, the victory sound plays
		// 0.5 s later, then the coin sound and menu come 2 s after that, and the mission audio
		// follows 1 s later.
		yield return new WaitForSeconds(.5f);
		PlayerPrefs.SetString("zoom", "False");
		jogador.gameObject.SetActive(false);
		yield return new WaitForSeconds(.5f);

		audio.PlayOneShot(somVitoria);
		yield return new WaitForSeconds(2);
		audio.PlayOneShot(cash);
		recompensaMenu.gameObject.SetActive(true);

		yield return new WaitForSeconds(1);

		audio.PlayOneShot(missaoCumpridaAudio);
	}

	public virtual void  gastarBalaExplosiva (){
		storeManager.SendMessage("RemoveExplosiveBullet", 1, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Returns true once the kill count equals the total.
	/// </summary>
	public virtual bool  getInimigoMorto (){
		return numeroInimigos == inimigosTotais;
	}
}
