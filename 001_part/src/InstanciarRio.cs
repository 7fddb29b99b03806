/*
 * Switches on pre-placed soldiers one by one on a timer: first after tempoInicial seconds, then
 * every intervaloTempo seconds.
 */
using UnityEngine;
using System;

[System.SerializableAttribute()]
public class InstanciarRio : MonoBehaviour
{
    public int qtdSoldados;
    public int qtdLimite;
    public int tempoInicial;
    public int intervaloTempo;
    public GameObject[] soldados;

    public InstanciarRio()
    {
    }
    public virtual void Start()
    {
        InvokeRepeating("instanciar", tempoInicial, intervaloTempo);
    }
    public virtual void instanciar()
    {
        qtdSoldados++;
        // The count keeps rising past qtdLimite, so later calls activate nothing; soldados needs
        // at least qtdLimite entries, activated in array order.
        if (qtdSoldados <= qtdLimite)
            soldados[qtdSoldados - 1].gameObject.SetActive(true);
    }
    public virtual void Main()
    {
    }
}
