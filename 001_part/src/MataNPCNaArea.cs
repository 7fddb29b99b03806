/*
 * When a collider whose parent has the tagNPC tag enters this trigger, this waits SegundosAguardar
 * seconds and then sends fimGame to that parent.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.SerializableAttribute()]
public class MataNPCNaArea : MonoBehaviour
{
    public int SegundosAguardar = 0;
    public LevelManager levelManager;
    public String tagNPC;

    public virtual IEnumerator NPCEntrouNaArea(Transform npc)
    {
        yield return new WaitForSeconds(SegundosAguardar);
        npc.SendMessage("fimGame");
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        // Only the parent's tag is checked, and a collider with no parent is ignored.
        if (other.transform.parent != null && other.transform.parent.tag == tagNPC)
            StartCoroutine(NPCEntrouNaArea(other.transform.parent));
    }
    public virtual void Main()
    {
    }
}
