/*
 * Ends the mission when this non-enemy character is shot. The first hit plays its death animation,
 * and two seconds later the LevelManager found by name runs its MissaoFracassada coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class morteNaoInimigo : MonoBehaviour
{
	public string nomeAnimacaoMorteNaoInimigo;
	private bool morreu;

	public LevelManager levelManager;
	/// <summary>
	/// A hit with either bullet tag ends the mission; later hits change nothing.
	/// </summary>
	public virtual void  OnTriggerEnter ( Collider other  ){
		if(other.tag == "balaPlayer"){
			StartCoroutine(fimGame());
		}
		if(other.tag == "bala_shotgun"){
			StartCoroutine(fimGame());
		}
	}
	
	public virtual IEnumerator  fimGame (){
		if (morreu) yield break;
		morreu = true;
		gameObject.SendMessage("ChangeActiveStateByName", "Idle", SendMessageOptions.DontRequireReceiver);
		gameObject.animation.Play(nomeAnimacaoMorteNaoInimigo);

		yield return new WaitForSeconds(2);

		// The LevelManager is looked up by object name only after the delay, and its coroutine
		// runs on this component.
		levelManager = GameObject.Find("LevelManager").GetComponent(typeof(LevelManager)) as LevelManager;
		StartCoroutine(levelManager.MissaoFracassada());	
	}
}
