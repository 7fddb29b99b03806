/*
 * Holds shot settings and resets a mission flag. Start stores "false" under the missaoCumprida key
 * in PlayerPrefs and records the current position as both line and start points. setDano replaces
 * the damage value, and iniciarRay records the position again after two seconds.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.SerializableAttribute()]
public class RayCastTeste_neve : MonoBehaviour
{
    #region Atributos

    public int numeroInimigos;
    public int inimigosTotais;
    public int dano;
    private Vector3 lineTransform;
    private Vector3 startTransform;
    public Transform sangue;
    public Transform tiroExplosion;
    public GameObject buracoBala;
    public GameObject bala;
    public Ray ray;
    public RaycastHit hit;

    #endregion

    #region Metodos

    public virtual void Start()
    {
        // This runs on every start, so any stored value from earlier play is overwritten.
        PlayerPrefs.SetString("missaoCumprida", "false");
        lineTransform = transform.position;
        startTransform = transform.position;
    }
    public virtual void setDano(int quantDano)
    {
        dano = quantDano;
    }
    /// <summary>
    /// The two-second wait only happens when this is run with StartCoroutine.
    /// </summary>
    public virtual IEnumerator iniciarRay()
    {
        yield return new WaitForSeconds(2);
        lineTransform = transform.position;
        startTransform = transform.position;
    }
    public virtual void Main()
    {
    }

    #endregion
}
