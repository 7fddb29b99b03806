/*
 * Sets off mission failure: AtirouPerto logs a message, waits SegundosAguardar seconds, then runs
 * MissaoFracassada on the LevelManager component of the object named LevelManager.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.SerializableAttribute()]
public class VerificaTiroPerto : MonoBehaviour
{
    public int SegundosAguardar = 0;
    public LevelManager levelManager;

    public virtual IEnumerator AtirouPerto()
    {
        print("vai fracassar");
        yield return new WaitForSeconds(SegundosAguardar);
        // The lookup happens after the wait and replaces any levelManager set in the inspector.
        levelManager = (LevelManager) GameObject.Find("LevelManager").GetComponent(typeof(LevelManager));
        StartCoroutine(levelManager.MissaoFracassada());
        
    }
    public virtual void Main()
    {
    }
}
