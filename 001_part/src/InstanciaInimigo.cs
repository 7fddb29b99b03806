/*
 * When a collider with the configured tag enters this trigger, it switches off the child named
 * Trigger and activates every object in the enemy list.
 */
using System;
using UnityEngine;

[Serializable()]
public class InstanciaInimigo : MonoBehaviour
{
    public GameObject[] inimigosParaInstanciar;
    public String tagParaTrigger;
    public virtual  void  OnTriggerEnter ( Collider other  )
    {
        if ( other.gameObject.tag == tagParaTrigger )
        {
            transform.FindChild( "Trigger" ).active = false;
            for ( int a = 0; a < inimigosParaInstanciar.Length; a ++ )
            {
                inimigosParaInstanciar[a].active = true;
            }
        }
    }
    
}
