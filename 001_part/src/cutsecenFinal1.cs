/*
 * Runs the closing cutscene as one coroutine: a camera move, the first dialogue, a switch to the
 * second camera with the second dialogue, then the boss shooting and running. It loads "menuArma"
 * 18 seconds after start.
 */
using UnityEngine;
using System.Collections;

public class cutsecenFinal1 : MonoBehaviour {

	public GameObject cameraPrincipal;
	public GameObject camera2;
	public GameObject boss;
	public AudioClip tiros;
	public GameObject bossRoot;
	public GameObject dialogo1;
	public GameObject dialogo2;
	public GameObject loading;
	void Start () {
		StartCoroutine(scene());
	}
	
	public virtual IEnumerator scene() {
		yield return new WaitForSeconds(1);
		cameraPrincipal.animation.Play();
		yield return new WaitForSeconds(1);
		dialogo1.gameObject.SetActive(true);
		yield return new WaitForSeconds(5);
		dialogo1.gameObject.SetActive(false);
		// The main camera is turned off before camera2 is turned on, so the view switches rather
		// than doubles.
		cameraPrincipal.gameObject.SetActive(false);
		camera2.gameObject.SetActive(true);
		dialogo2.gameObject.SetActive(true);
		yield return new WaitForSeconds(4);
		boss.animation.Play("shoot");
		audio.PlayOneShot(tiros);
		yield return new WaitForSeconds(1);
		bossRoot.animation.Play();
		boss.animation.Play("run");
		yield return new WaitForSeconds(6);
		loading.gameObject.SetActive(true);
		Application.LoadLevel("menuArma");
	}
}
