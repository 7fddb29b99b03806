/*
 * Spawns copies of soldados at this object's position and rotation, first after tempoInicial
 * seconds and then every intervaloTempo seconds.
 */
using UnityEngine;

public class instanciar_soldados : MonoBehaviour {
	public GameObject soldados;
	public int qtdSoldados;
	public int qtdLimite;
	public int tempoInicial;
	public int intervaloTempo;
	// Use this for initialization
	void Start () {
		InvokeRepeating("instanciar", tempoInicial, intervaloTempo);
	}
	
public void instanciar(){
	// The count rises even past the limit: starting at 0 with a limit of 3, calls 1 to 3 spawn and
	// later calls do nothing.
	qtdSoldados +=1;
	if(qtdSoldados<=qtdLimite){
	Instantiate(soldados, transform.position, transform.rotation);
	}
}
}
