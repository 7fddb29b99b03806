/*
 * Plays a timed cutscene from Start: texts 0 to 6 each show for five seconds, with a five-second
 * pause after the fifth, then the explosion camera, bomb and loading screen appear a second apart
 * before menuArma loads.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class CutsceneMissao20 : MonoBehaviour
{
	public GameObject[] texts;
	public GameObject cameraPrincipal;
	public GameObject cameraExplosao;
	public GameObject bomba;
	public GameObject loading;
	
	public virtual void Start ()
	{		
		StartCoroutine_Auto(Cutscene());
	}
	
	public virtual IEnumerator Cutscene ()
	{
		int i = 0;
		while ( i < 5 )
		{
			texts[i].SetActive(true);
			yield return new WaitForSeconds(5);
			texts[i].SetActive(false);
			i++;
		}
		yield return new WaitForSeconds(5);
		i = 5;
		while ( i < 7 )
		{
			texts[i].SetActive(true);
			yield return new WaitForSeconds(5);
			texts[i].SetActive(false);
			i++;
		}
		yield return new WaitForSeconds(1);
		cameraExplosao.SetActive(true);
		// The MainCamera tag lets Camera.main find the explosion camera once the principal camera
		// is disabled.
		cameraExplosao.tag = "MainCamera";
		cameraPrincipal.SetActive(false);
		yield return new WaitForSeconds(1);
		bomba.SetActive(true);
		yield return new WaitForSeconds(1);
		loading.SetActive(true);
		Application.LoadLevel("menuArma");
	}
}
