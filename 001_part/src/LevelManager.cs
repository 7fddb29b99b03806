/*
 * Activates pre-placed enemy waves and bombs one at a time on a timer, and shows the failure menu
 * when a mission is lost. Each list is walked by its own coroutine, started from its public
 * method, so both lists can run at the same time.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable()]
public class LevelManager : MonoBehaviour
{
    public GameObject menufalha;
    public GameObject controles;
    public AudioClip gameOver;
    public int segundosInstOnda;
    public GameObject[] ondasDeInimigos;
    public GameObject[] bombas;
    public int segundosInstBombas;
    public virtual  void  InstanciarOndas (  )
    {
        StartCoroutine(InstanciarOndasWait());
    }
    
    public virtual  void  InstanciarBombas (  )
    {
        StartCoroutine(InstanciarBombasWait());
    }
    
    public virtual  IEnumerator InstanciarBombasWait (  )
    {
        foreach ( GameObject bomba in bombas )
        {
            // The wait comes before each activation, so with segundosInstBombas at 5 and three
            // bombs, they appear at 5, 10 and 15 seconds.
            yield return new WaitForSeconds(segundosInstBombas);
            bomba.SetActive( true );
        }
    }
    
    public virtual  IEnumerator InstanciarOndasWait (  )
    {
        foreach ( GameObject onda in ondasDeInimigos )
        {
            yield return new WaitForSeconds(segundosInstOnda);
            onda.SetActive( true );
        }
    }
    
    public virtual  IEnumerator MissaoFracassada (  )
    {
        controles.gameObject.SetActive( false );
        // The controls are hidden at once, but the game-over sound and failure menu only come one
        // second later.
        yield return new WaitForSeconds(1);
        audio.PlayOneShot( gameOver );
        menufalha.gameObject.SetActive( true );
    }
    
    public virtual  void  MissaoCumprida (  )
    {
    }
    
}
