/*
 * Drives a fired bullet. On start it plays the firing sound and begins a seven-second timeout, and
 * each physics step pushes it along its own forward axis. Trigger contacts decide the outcome by
 * tag. A wall hit, or the timeout, calls inimigosMortos on the gerenciadorObjetivos component of
 * the Main Camera object. A floor hit just removes the bullet, and a head or boss hit notifies the
 * struck root and spawns blood.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.SerializableAttribute()]
public class bala_neve : MonoBehaviour
{
    public GameObject posicaoColider;
    public GameObject buracoParede;
    public GameObject sangue;
    public AudioClip somBala;
    public bool acertou;
    public AudioClip somAtingiu;
    public GameObject MainCamera;

    public virtual void Start()
    {
        StartCoroutine(destruir());
        audio.PlayOneShot(somBala);
        // Time runs at 0.9 while the bullet flies. The wall hit, floor hit, head hit and timeout
        // paths restore it to 1.
        Time.timeScale = 0.9f;
    }
    public virtual void FixedUpdate()
    {
        // Velocity is set again on every step, so nothing else slows the bullet; after a head or
        // boss hit it stays at zero until it is destroyed three seconds later.
        if (acertou == false)
            rigidbody.velocity = transform.TransformDirection(new Vector3(0, 0, 20));
        else
            rigidbody.velocity = new Vector3(0, 0, 0);
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "parede")
        {
            GameObject gerenciadorObjetivo = GameObject.Find("Main Camera");
            ((gerenciadorObjetivos)gerenciadorObjetivo.GetComponent(typeof(gerenciadorObjetivos))).inimigosMortos();
            Time.timeScale = 1;
            Destroy(gameObject);
        }
        if (other.tag == "chao")
        {
            Time.timeScale = 1;
            Destroy(gameObject);
        }
        if (other.tag == "cabeca" || other.tag == "boss")
        {
            // DontRequireReceiver means no error is raised when nothing on the root handles
            // morreuInimigo.
            other.transform.root.SendMessage("morreuInimigo", SendMessageOptions.DontRequireReceiver);
            Instantiate(sangue, posicaoColider.transform.position, posicaoColider.transform.rotation);
            acertou = true;
            // This hides the fourth child's renderer, so the bullet needs at least four children.
            transform.GetChild(3).renderer.enabled = false;
            audio.PlayOneShot(somAtingiu);
            Time.timeScale = 1;
            Destroy(gameObject, 3.0f);
        }
    }
    public virtual IEnumerator destruir()
    {
        // This only goes on if no hit has destroyed the bullet first; the timeout then counts like
        // a wall hit.
        yield return new WaitForSeconds(7);
        GameObject gerenciadorObjetivo = GameObject.Find("Main Camera");
        ((gerenciadorObjetivos)gerenciadorObjetivo.GetComponent(typeof(gerenciadorObjetivos))).inimigosMortos();
        Time.timeScale = 1;
        Destroy(gameObject);
        
    }
    public virtual void Main()
    {
    }
}
