/*
 * On start, sets the speed of the "Take 0010" clip from speed and plays it.
 */
using UnityEngine;
using System;

[System.SerializableAttribute()]
public class animacaoSoldadoVerde : MonoBehaviour
{
    public float speed;

    public virtual void Start()
    {
        animation["Take 0010"].speed = speed;
        animation.Play("Take 0010");
    }
    public virtual void Main()
    {
    }
}
