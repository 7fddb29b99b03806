/*
 * Handles enemy health and death. Bullet triggers reduce vida, and at zero morreuInimigo reports
 * the kill to the objective manager, spawns a body and destroys the enemy's root object. dano is a
 * separate direct-damage entry that only reports the hit.
 */
using UnityEngine;

public class danoInimigo : MonoBehaviour {

	public int vida;
	public GameObject inimigoMorto;
	public GameObject inimigoMortoSemAni;
	public GameObject explosaoCorpo;
	/// <summary>
	/// Start does not assign this; both morreuInimigo and dano dereference it.
	/// </summary>
	public GameObject gerenciadorObjetivo;
	public bool morreu;
	void Start () {
		explosaoCorpo = (GameObject) Resources.Load("explosaoCorpo", typeof(GameObject));
	}
	
	public virtual void OnTriggerEnter(Collider other) {
		if(other.tag == "balaPlayer"){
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
	
	public virtual void dano(int quantDano) {
		vida = vida - quantDano;
		print(vida);
		// Only the flag assignment is conditional. AcertouInimigo is sent on every call, carrying
		// true once vida has reached zero.
		if(vida<=0 && morreu==false)
			morreu=true;
		gerenciadorObjetivo.SendMessage("AcertouInimigo", morreu, SendMessageOptions.DontRequireReceiver);
	}
	
	public virtual void morreuInimigo() {
		gerenciadorObjetivo.GetComponent<gerenciadorObjetivos>().inimigosMortos();
		if(gerenciadorObjetivo.GetComponent<gerenciadorObjetivos>().getInimigoMorto()==true){
			Instantiate(inimigoMorto, transform.position, transform.rotation);
		}
		else if (gerenciadorObjetivo.GetComponent<gerenciadorObjetivos>().getInimigoMorto()==false){
			// Without the death animation, "killType" picks the body: "normal", the default when
			// the key is unset, uses the still corpse, and any other value uses the explosion
			// loaded in Start.
			string killType = PlayerPrefs.GetString("killType", "normal");
			GameObject corpoCurrent = null;
			if (killType == "normal") corpoCurrent = inimigoMortoSemAni;
			else corpoCurrent = explosaoCorpo;
			Instantiate(corpoCurrent, transform.position, transform.rotation);
		}
		Destroy(transform.root.gameObject);
	}
}
