/*
 * Weapon pickup: when the Player enters the trigger, it saves "mp5" as the weapon, hides pistola
 * and shootgun, shows jg, and turns itself off.
 */
using UnityEngine;

public class mp5 : MonoBehaviour {
public GameObject shootgun;
public GameObject pistola;
public GameObject jg;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter (Collider other){
	if(other.tag == "Player"){
	PlayerPrefs.SetString("arma", "mp5" );
	
	pistola.gameObject.SetActive(false);
	jg.gameObject.SetActive(true);
	
	this.shootgun.gameObject.SetActive(false);
	    this.gameObject.SetActive(false);
	
	}
	
	}
}
