/*
 * Plays the intro cutscene as one timed coroutine that swaps dialogue panels, camera animations
 * and actor groups, then loads "missao1". pularCutScene skips straight to the same scene.
 */
using UnityEngine;
using System.Collections;

public class cutSceneIntro : MonoBehaviour {
	
	[Header("cameras")]
	public GameObject cameraPrincipal;
	[Header("atores")]
	public GameObject grupoDeSoldados;
	public GameObject grupoDeSoldados2;
	public GameObject grupoDeSoldados3;
	public GameObject grupoDeInimigos1;
	public GameObject grupoDeInimigos3;
	[Header("sons e outros recursos")]
	public GameObject fadeOut;
	public AudioClip metralhando;
	public AudioClip drama;
	[Header("dialogos")]
	public GameObject dialogo1;
	public GameObject dialogo2;
	public GameObject dialogo3;
	public GameObject dialogo4;
	public GameObject mensagemFinal;
	public GameObject loading;

	void Start() {
		StartCoroutine(primeiraParte());
	}

	/// <summary>
	/// The waits add up to 3+3+4+5+2+1.5+1.5+6+1+1+3 = 31 seconds before the load, and changing any
	/// wait shifts every later step.
	/// </summary>
	public virtual IEnumerator primeiraParte() {
		dialogo1.gameObject.SetActive(true);
		yield return new WaitForSeconds(3);
		cameraPrincipal.animation.Play("cameraCutScene11");
		yield return new WaitForSeconds(3);
		// Panels 1–3 are each hidden before the next is shown; dialogo4 stays on until the level
		// changes.
		dialogo1.gameObject.SetActive(false);
		dialogo2.gameObject.SetActive(true);
		grupoDeSoldados.animation.Play("soldados11");
		cameraPrincipal.animation.Play("cameraCutScene12");
		
		yield return new WaitForSeconds(4);
		dialogo2.gameObject.SetActive(false);
		dialogo3.gameObject.SetActive(true);
		// Shots change by toggling which pre-placed actor groups are active, not by moving them.
		grupoDeSoldados.gameObject.SetActive(false);
		grupoDeSoldados2.gameObject.SetActive(true);
		cameraPrincipal.animation.Play("cameraCutScene13");
		
		yield return new WaitForSeconds(5);
		cameraPrincipal.animation.Play("cameraCutScene14");
		dialogo3.gameObject.SetActive(false);
		dialogo4.gameObject.SetActive(true);
		yield return new WaitForSeconds(2);
		cameraPrincipal.animation.Play("cameraCutScene15");
		grupoDeInimigos1.gameObject.SetActive(false);
		grupoDeInimigos3.gameObject.SetActive(true);
		grupoDeSoldados3.gameObject.SetActive(true);
		// The drama clip plays three times, 1.5 seconds apart, each time with a new camera cut;
		// PlayOneShot lets the plays overlap.
		audio.PlayOneShot(drama);
		yield return new WaitForSeconds(1.5f);
		cameraPrincipal.animation.Play("cameraCutScene16");
		audio.PlayOneShot(drama);
		yield return new WaitForSeconds(1.5f);
		cameraPrincipal.animation.Play("cameraCutScene17");
		audio.PlayOneShot(drama);
		yield return new WaitForSeconds(6); 
		// The fade object stays active for two seconds, and the gunfire clip starts halfway
		// through.
		fadeOut.gameObject.SetActive(true);
		yield return new WaitForSeconds(1);
		audio.PlayOneShot(metralhando);
		yield return new WaitForSeconds(1);
		fadeOut.gameObject.SetActive(false);
		mensagemFinal.gameObject.SetActive(true);
		yield return new WaitForSeconds(3);
		Application.LoadLevel("missao1");
	}
	
	public virtual void pularCutScene() {
		loading.SetActive(true);
		Application.LoadLevel("missao1");
	}

}
