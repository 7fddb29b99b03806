/*
 * Drives the weapon menu scene. It toggles panels and back buttons, plays weapon and camera
 * animations, and forwards purchases, price refreshes and coin grants to the store manager object
 * through SendMessage. Start may open the master pack offer, then asks the store for the current
 * upgrade levels, and the update methods light one bar per level they receive. Each upgrade screen
 * has an enter method that swaps melhorarArmaUI for its own panel, and a back method that reverses
 * the swap. Free coins take two steps: freeCoins queries appodealVideo, and msgFreeCoins acts on a
 * bool saying whether a video is available.
 */
using System;
using UnityEngine;

[System.Serializable]
public class menuArma : MonoBehaviour
{
	[Header ("Botoes Voltar")]
	public GameObject botaoVoltar;
	public GameObject botaoVoltarCapacidadetiro;
	public GameObject botaoVoltarDano;
	public GameObject botaoVoltarZoom;
	public GameObject botaoVoltarMoeda;
	public GameObject botaoVoltarToWorld;
	public GameObject botoesIniciais;

	[Header ("Audios")]
	public AudioClip select;
	public AudioClip audioCoins;

	[Header ("telas Ui's")]
	public GameObject melhorarArmaUI;
	public GameObject freeCoinsFeedback;
	public GameObject danoUI;
	public GameObject zoomUI;
	public GameObject moedaUI;

	public GameObject capacidadeTiroUi;
	public GameObject statusArma;
	public GameObject escolherMissaoUI;
	public GameObject capituloUI;
	public GameObject feedBackFundosInsuficientes;
	public GameObject feedBackSemVideo;
	public GameObject pacoteMaster;

	public GameObject painelUpgradeCapTiro;
	public GameObject botaoUpgradeCapTiro;

	public GameObject painelUpgradeDano;
	public GameObject botaoUpgradeDano;

	public GameObject painelUpgradeZoom;
	public GameObject botaoUpgradeZoom;

	[Header ("Outros Elementos")]
	public GameObject arma;
	public GameObject cameraPrincipal;
	public GameObject loading;
	/// <summary>
	/// The bar arrays come in pairs: one for the general view and one for the upgrade screen. An
	/// update for level n lights indices 0 to n-1 in both arrays, so each array needs at least n
	/// entries.
	/// </summary>
	public GameObject[] barrasCapacidadeTiroGeral;
	public GameObject[] barrasCapacidadeTiroUpgradeUI;
	public GameObject[] barrasDanoGeral;
	public GameObject[] barrasDanoUpgradeUI;
	public GameObject[] barrasZoomGeral;
	public GameObject[] barrasZoomUpgradeUI; 

	/// <summary>
	/// Every purchase, price refresh and reward in this menu is a message sent to this object.
	/// </summary>
	public GameObject storeManager;
	public GameObject appodealVideo;

	/// <summary>
	/// The master pack check runs first, then the three level refreshes, then the upgrade price
	/// refresh.
	/// </summary>
	public virtual void  Start (){
		controleAbrirMasterPack();
		callUpgradeCapacidadeTiro();
		callUpgradeDano();
		callUpgradeZoom();

		storeManager.SendMessage("UpdateUpgradePrices", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Counts menu visits in "masterpack.contador" and opens the offer every fifth visit. A stored
	/// value of 5 opens the pack and resets the counter to 1; other values are incremented.
	/// Example: reading 4 stores 5, and the next visit opens the offer. A counter of -1 stops all
	/// counting, and a nonzero "masterpack.naooferecer" skips the whole check.
	/// </summary>
	public virtual void  controleAbrirMasterPack (){
		if(PlayerPrefs.GetInt("masterpack.naooferecer") == 0){
			int contador = PlayerPrefs.GetInt("masterpack.contador");
			print("contadorrrrrrrrrr" + contador);
			if(contador == -1){
				return;
			}
			if(contador == 5){
				abrirPacoteMaster();
				PlayerPrefs.SetInt("masterpack.contador", 1);
			}
			else{
				PlayerPrefs.SetInt("masterpack.contador", contador + 1);
			}
		}
	}

	/// <summary>
	/// Plays the disassembly animation and shows the upgrade panel in place of the start buttons.
	/// voltar undoes each of these steps.
	/// </summary>
	public virtual void  melhorarArma (){
		audio.PlayOneShot(select);
		arma.animation.Play("desmontarArma");
		statusArma.gameObject.SetActive(false);
		botaoVoltar.gameObject.SetActive(true);
		melhorarArmaUI.gameObject.SetActive(true);
		botoesIniciais.gameObject.SetActive(false);
	}

	public virtual void  voltar (){
		audio.PlayOneShot(select);
		arma.animation.Play("montarArma");
		statusArma.gameObject.SetActive(true);
		botaoVoltar.gameObject.SetActive(false);
		melhorarArmaUI.gameObject.SetActive(false);		
		botoesIniciais.gameObject.SetActive(true);
	}

	public virtual void  voltarCapacidadeTiro (){
		audio.PlayOneShot(select);
		cameraPrincipal.animation.Play("capacidadeTiroCameraOut");
		botaoVoltarCapacidadetiro.gameObject.SetActive(false);
		botaoVoltar.gameObject.SetActive(true);
		capacidadeTiroUi.gameObject.SetActive(false);
		melhorarArmaUI.gameObject.SetActive(true);
	}

	/// <summary>
	/// Moves the camera to the magazine capacity view and swaps the back buttons.
	/// voltarCapacidadeTiro undoes this, and dano/voltarDano and zoom/voltarZoom follow the same
	/// pattern.
	/// </summary>
	public virtual void  capacidadeTiro (){
		cameraPrincipal.animation.Play("capacidadeTiroCamera");
		botaoVoltarCapacidadetiro.gameObject.SetActive(true);
		botaoVoltar.gameObject.SetActive(false);
		capacidadeTiroUi.gameObject.SetActive(true);
		melhorarArmaUI.gameObject.SetActive(false);
	}

	/// <summary>
	/// These three are sent with the default options, so Unity reports an error if nothing on
	/// storeManager handles them, unlike the other sends here.
	/// </summary>
	public virtual void  callUpgradeCapacidadeTiro (){
		storeManager.SendMessage("CallUpdateMagazineSize");
	}
	public virtual void  callUpgradeDano (){
		storeManager.SendMessage("CallUpdateDamage");
	}
	public virtual void  callUpgradeZoom (){
		storeManager.SendMessage("CallUpdateZoom");
	}

	/// <summary>
	/// The buy message goes first, so the level refresh that follows reflects the purchase.
	/// </summary>
	public virtual void  aumentarCapacidadeTiro (){
		storeManager.SendMessage("BuyUpgradeMagazineSize",  SendMessageOptions.DontRequireReceiver);
		callUpgradeCapacidadeTiro();
	}
	public virtual void  aumentarDano (){
		storeManager.SendMessage("BuyUpgradeDamage",  SendMessageOptions.DontRequireReceiver);
		callUpgradeDano();
	}
	public virtual void  aumentarZoom (){
		storeManager.SendMessage("BuyUpgradeZoom",  SendMessageOptions.DontRequireReceiver);
		callUpgradeZoom();
	}

	/// <summary>
	/// At level 10 the upgrade panel and its button are hidden. Bars are only switched on here,
	/// never off. Example: level 3 lights indices 0 to 2, and level 0 lights nothing.
	/// </summary>
	public virtual void  updateCapacidadeTiro ( int  numeroUpgrade  ){
		if(numeroUpgrade == 10){
			painelUpgradeCapTiro.SetActive(false);
			botaoUpgradeCapTiro.SetActive(false);
		}
		for(int i = 0; i < numeroUpgrade; i++){
			barrasCapacidadeTiroGeral[i].SetActive(true);
			barrasCapacidadeTiroUpgradeUI[i].SetActive(true);
		}
	}
	/// <summary>
	/// Works like updateCapacidadeTiro, using the damage bars and panel.
	/// </summary>
	public virtual void  updateDano ( int  numeroUpgrade  ){
		if(numeroUpgrade == 10){
			painelUpgradeDano.SetActive(false);
			botaoUpgradeDano.SetActive(false);
		}
		for(int i = 0; i < numeroUpgrade; i++){
			barrasDanoGeral[i].SetActive(true);
			barrasDanoUpgradeUI[i].SetActive(true);
		}
	}
	/// <summary>
	/// Works like updateCapacidadeTiro, using the zoom bars and panel.
	/// </summary>
	public virtual void  updateZoom ( int  numeroUpgrade  ){
		if(numeroUpgrade == 10){
			painelUpgradeZoom.SetActive(false);
			botaoUpgradeZoom.SetActive(false);
		}
		for(int i = 0; i < numeroUpgrade; i++){
			barrasZoomGeral[i].SetActive(true);
			barrasZoomUpgradeUI[i].SetActive(true);
		}
	}

	public virtual void  dano (){
		cameraPrincipal.animation.Play("danoCameraIn");
		botaoVoltarDano.gameObject.SetActive(true);
		botaoVoltar.gameObject.SetActive(false);
		danoUI.gameObject.SetActive(true);
		melhorarArmaUI.gameObject.SetActive(false);
	}

	public virtual void  voltarDano (){
		audio.PlayOneShot(select);
		cameraPrincipal.animation.Play("danoCameraOut");
		botaoVoltarDano.gameObject.SetActive(false);
		botaoVoltar.gameObject.SetActive(true);
		danoUI.gameObject.SetActive(false);
		melhorarArmaUI.gameObject.SetActive(true);
	}

	public virtual void  zoom (){
		cameraPrincipal.animation.Play("zoomCameraIn");
		botaoVoltarZoom.gameObject.SetActive(true);
		botaoVoltar.gameObject.SetActive(false);
		zoomUI.gameObject.SetActive(true);
		melhorarArmaUI.gameObject.SetActive(false);
	}

	public virtual void  voltarZoom (){
		audio.PlayOneShot(select);
		cameraPrincipal.animation.Play("zoomCameraOut");
		botaoVoltarZoom.gameObject.SetActive(false);
		botaoVoltar.gameObject.SetActive(true);
		zoomUI.gameObject.SetActive(false);
		melhorarArmaUI.gameObject.SetActive(true);
	}

	/// <summary>
	/// Refreshes pack prices, then hides the weapon and every other panel and back button, so the
	/// coin shop replaces whatever screen was open.
	/// </summary>
	public virtual void  moedas (){
		storeManager.SendMessage("UpdatePackPrices" , SendMessageOptions.DontRequireReceiver);
		audio.PlayOneShot(select);
		arma.gameObject.SetActive(false);
		statusArma.gameObject.SetActive(false);
		botaoVoltarMoeda.gameObject.SetActive(true);
		moedaUI.gameObject.SetActive(true);
		botoesIniciais.gameObject.SetActive(false);
		zoomUI.gameObject.SetActive(false);
		melhorarArmaUI.gameObject.SetActive(false);
		danoUI.gameObject.SetActive(false);
		botaoVoltar.gameObject.SetActive(false);
		botaoVoltarCapacidadetiro.gameObject.SetActive(false);
		botaoVoltarDano.gameObject.SetActive(false);
		botaoVoltarZoom.gameObject.SetActive(false);
		capacidadeTiroUi.gameObject.SetActive(false);
		botaoVoltarToWorld.gameObject.SetActive(false);
		capituloUI.gameObject.SetActive(false);
		escolherMissaoUI.gameObject.SetActive(false);
	}

	/// <summary>
	/// Returns to the start screen with the weapon shown, whichever screen opened the shop.
	/// </summary>
	public virtual void  voltarMoedas (){
		audio.PlayOneShot(select);
		arma.gameObject.SetActive(true);
		statusArma.gameObject.SetActive(true);
		botaoVoltarMoeda.gameObject.SetActive(false);
		moedaUI.gameObject.SetActive(false);
		botoesIniciais.gameObject.SetActive(true);
	}

	/// <summary>
	/// When a video is available, asks appodealVideo to show it and grants 50 coins within the same
	/// call. Otherwise it shows the no-video feedback.
	/// </summary>
	public virtual void  msgFreeCoins ( bool  hasVideo  ){
		print("msg free coins");
		if(hasVideo){
			appodealVideo.SendMessage("ShowRewardedVideo",  SendMessageOptions.DontRequireReceiver);
			freeCoinsFeedback.gameObject.SetActive(true);
			audio.PlayOneShot(audioCoins);
			storeManager.SendMessage("GiveCoins", 50, SendMessageOptions.DontRequireReceiver);	
		}
		else{
			feedBackSemVideo.SetActive(true);
		}
	}

	/// <summary>
	/// Passes this transform along with the query, then sends "Start" to appodealVideo.
	/// </summary>
	public virtual void  freeCoins (){
		appodealVideo.SendMessage("msgIsRewardedVideoLoaded", transform, SendMessageOptions.DontRequireReceiver);
		appodealVideo.SendMessage("Start", SendMessageOptions.DontRequireReceiver);
	}

	public virtual void  freeCoinsFechar (){
		freeCoinsFeedback.gameObject.SetActive(false);
		feedBackSemVideo.gameObject.SetActive(false);
	}

	/// <summary>
	/// Sends the player straight to the coin shop.
	/// </summary>
	public virtual void  fundosInsuficientesAbrir (){
		moedas();
	}

	public virtual void  fundosInsuficientesFechar (){
		feedBackFundosInsuficientes.SetActive(false);
	}

	/// <summary>
	/// Shows the mission map with its "botoes" child, and sends "AtualizarMapaMundi" with 0 to
	/// components on this same object.
	/// </summary>
	public virtual void  escolherMissao (){
		audio.PlayOneShot(select);
		arma.gameObject.SetActive(false);
		escolherMissaoUI.gameObject.SetActive(true);
		escolherMissaoUI.transform.FindChild("botoes").gameObject.SetActive(true);
		transform.SendMessage("AtualizarMapaMundi", 0, SendMessageOptions.DontRequireReceiver);
		statusArma.gameObject.SetActive(false);
		botoesIniciais.gameObject.SetActive(false);
	}

	/// <summary>
	/// Goes from the mission map to the upgrade panel, bringing the weapon back and playing its
	/// disassembly animation.
	/// </summary>
	public virtual void  melhorarArmaFromEscolherMissao (){
		audio.PlayOneShot(select);
		arma.gameObject.SetActive(true);
		arma.animation.Play("desmontarArma");
		botaoVoltarToWorld.gameObject.SetActive(false);		
		botaoVoltar.gameObject.SetActive(true);
		statusArma.gameObject.SetActive(false);
		melhorarArmaUI.gameObject.SetActive(true);
		capituloUI.gameObject.SetActive(false);
		escolherMissaoUI.SetActive(false);
	}

	/// <summary>
	/// voltarToWorld and abrirCapitulo are inverses: opening a chapter hides the map's "botoes"
	/// child and shows the back-to-world button.
	/// </summary>
	public virtual void  voltarToWorld (){
		audio.PlayOneShot(select);
		botaoVoltarToWorld.gameObject.SetActive(false);
		capituloUI.gameObject.SetActive(false);
		escolherMissaoUI.transform.FindChild("botoes").active = true;
	}

	public virtual void  abrirCapitulo (){
		audio.PlayOneShot(select);
		botaoVoltarToWorld.gameObject.SetActive(true);
		capituloUI.gameObject.SetActive(true);
		escolherMissaoUI.transform.FindChild("botoes").active = false;
	}

	/// <summary>
	/// Asks the store to refresh the master pack price before the offer is shown.
	/// </summary>
	public virtual void  abrirPacoteMaster (){
		storeManager.SendMessage("UpdateMasterPackPrice" , SendMessageOptions.DontRequireReceiver);
		pacoteMaster.SetActive(true);
	}

	public virtual void  fecharPacoteMaster (){
		pacoteMaster.SetActive(false);
	}
}
