/*
 * Top-bar display: on start it asks storeManager for energy and coin data by SendMessage, then
 * shows the values it is handed as coin text and as lit children of barraEnergia.
 */
using UnityEngine;

public class menuSuperior : MonoBehaviour {
	public UnityEngine.UI.Text contagemMoedas;
	public GameObject storeManager;
	public Transform barraEnergia;

	// Use this for initialization
	void Start () {
		solicitarStatusEnergia();
		solicitarContagemMoedas();
	}
public void updateContagemMoedas(string valor){
 		print("contagem");
		contagemMoedas.text = valor;
		
}

public void solicitarStatusEnergia(){
		// DontRequireReceiver means no error if storeManager has no method with this name.
		storeManager.SendMessage("CallUpdateEnergy", SendMessageOptions.DontRequireReceiver);
}

public void solicitarContagemMoedas(){
		storeManager.SendMessage("CallUpdateMoney", SendMessageOptions.DontRequireReceiver);
}
public void removerEnergia(){
		storeManager.SendMessage("RemoveEnergy", 1, SendMessageOptions.DontRequireReceiver);
	}


public void updateEnergia(int quantidadeEnergia){
print("updateenergia");
	int total = barraEnergia.GetChildCount();
	
	for(int i = 0; i < total; i++){
		
		
				// Children below the energy amount are shown. Energy 2 with five children shows
				// the first two and hides the other three.
				if(i<quantidadeEnergia){
						barraEnergia.GetChild(i).active = true;
				}else{
						barraEnergia.GetChild(i).active = false;
				}
}
}
}
