/*
 * Switches every GameObject listed in naoInimigos active or inactive in one call.
 */
using System;
using UnityEngine;
[Serializable]
public class GerenciadorNPC : MonoBehaviour
{
	public GameObject[] naoInimigos;
	
	public virtual void setActiveNaoInimigos ( bool active )
	{		
		foreach (GameObject npc in naoInimigos)
		{
			npc.SetActive(active);
		}
	}
}
