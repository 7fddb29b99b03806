/*
 * Backs the in-game buttons: pause, menu, quit, next mission and restart. Restart is a round trip
 * through the store manager object. Recomecar sends it CallRestart with this transform, and the
 * reply arrives as CallRecomecar, which either spends one energy point and reloads the scene or
 * shows the no-energy notice.
 */
using UnityEngine;
using UnityEngine.UI;

public class gerenciadorComandosBotoes : MonoBehaviour {

	public GameObject loading;
	public GameObject menuPause;
	public AudioClip select;
	public GameObject controles;
	public bool isPaused;
	public string proximaMissao;
	public string missaoAtual;
	public Transform storeManager;
	public GameObject feedBackSemEnergia;
	public GameObject terrainObj;

	void Start() {
		terrainObj = GameObject.Find("Terrain");
		Vector3 posicaoTerreno = terrainObj.transform.position;
		// Raises the object named "Terrain" by 0.21 units every time this component starts.
		posicaoTerreno.y += 0.21f;
		terrainObj.transform.position = posicaoTerreno;
	}

	public virtual void pause() {
		isPaused = !isPaused;
		if(isPaused){
			// timeScale is global and stays in effect across scene loads, so Menu, CallRecomecar
			// and Sair set it back to 1.
			Time.timeScale = 0;
			audio.PlayOneShot(select);
			menuPause.gameObject.SetActive(true);
			controles.gameObject.SetActive(false);
			
		}
		else{
			menuPause.gameObject.SetActive(false);
			Time.timeScale = 1;
			controles.gameObject.SetActive(true);
		}
	}
	
	public virtual void Menu() {
		Time.timeScale=1;
		loading.gameObject.SetActive(true);
		Application.LoadLevel("menuArma");
	}
	
	public virtual void Recomecar() {
		storeManager = GameObject.Find("/IAP/SniperHero/StoreManager").transform;
		storeManager.SendMessage("CallRestart", this.transform, SendMessageOptions.DontRequireReceiver);//acha o storeManager do unity IAP e manda "CallRestart" para ele, com o transform de quem chama o comando
	}

	public virtual void CallRecomecar(bool temEnergia) {//executado pelo StoreManager dentro do unity IAP
		// storeManager is the object Recomecar looked up, so this reply relies on that earlier
		// call. Reloading loadedLevel restarts the current scene.
		if (temEnergia) {
			Time.timeScale=1;
			loading.gameObject.SetActive(true);
			storeManager.SendMessage("RemoveEnergy", 1, SendMessageOptions.DontRequireReceiver); //remove um ponto de energia
			storeManager.SendMessage("CallUpdateEnergy", SendMessageOptions.DontRequireReceiver);// atualiza a quantidade de energias
			Application.LoadLevel(Application.loadedLevel);
		} else {
			feedBackSemEnergia = GameObject.Find("Canvas").transform.FindChild("semEnergiaFeedBack").gameObject;
			feedBackSemEnergia.SetActive(true);
		}
	}

	public virtual void fecharFeedBackSemEnergia() {
		feedBackSemEnergia.SetActive(false);
	}
	
	public virtual void Sair() {
		Time.timeScale=1;
		loading.gameObject.SetActive(true);
		Application.Quit();
	}
	
	public virtual void NextMission() {
		loading.gameObject.SetActive(true);
		Application.LoadLevel(proximaMissao);
	}

}
