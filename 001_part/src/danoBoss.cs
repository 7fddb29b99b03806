/*
 * Tracks boss health from bullet triggers. On death it reports the kill to the objective manager
 * on "Main Camera", spawns the corpse prefab that manager selects, and destroys the whole boss
 * hierarchy.
 */
using UnityEngine;

public class danoBoss : MonoBehaviour {

	public int vida;
	public GameObject inimigoMorto;
	public GameObject inimigoMortoSemAni;
	public bool morreu;
	void Start () {
	
	}
	
	public virtual void OnTriggerEnter(Collider other) {
		if(other.tag == "balaPlayer"){
			// A player bullet checks for death before subtracting one, so with vida = 2 the third
			// hit kills. Shotgun pellets subtract two first, so vida = 2 dies on the first pellet.
			if(vida<=0 && morreu==false){
				morreu=true;
				morreuInimigo();
			}
			vida--;
		}
		if(other.tag == "bala_shotgun"){
			vida-=2;
			if(vida<=0 && morreu==false){
				morreu=true;
				morreuInimigo();
			}
		}
	}
	public virtual void dano() {
		GameObject gerenciadorObjetivo = GameObject.Find("Main Camera");
		gerenciadorObjetivo.GetComponent<gerenciadorObjetivos>().inimigosMortos();
	}
	public virtual void morreuInimigo() {
		GameObject gerenciadorObjetivo = GameObject.Find("Main Camera");
		gerenciadorObjetivo.GetComponent<gerenciadorObjetivos>().inimigosMortos();
		if(gerenciadorObjetivo.GetComponent<gerenciadorObjetivos>().getInimigoMorto()==true){
			Instantiate(inimigoMorto, transform.position, transform.rotation);
		}
		else if (gerenciadorObjetivo.GetComponent<gerenciadorObjetivos>().getInimigoMorto()==false){
			Instantiate(inimigoMortoSemAni, transform.position, transform.rotation);
		}
		Destroy(transform.root.gameObject);
	}
}
