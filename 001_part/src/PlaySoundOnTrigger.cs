/*
 * Plays an opening voice line chosen by the saved mission, starts the object's second AudioSource
 * two seconds later, and from then on may play a random clip every five seconds. The object needs
 * at least two AudioSource components.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable()]
public class PlaySoundOnTrigger : MonoBehaviour
{
    public AudioClip[] sounds;
    public AudioClip letsGoSound;
    public AudioClip saveTheHostageSound;
    public virtual  IEnumerator Start (  )
    {
        AudioSource audioSource = (AudioSource) GetComponents( typeof(AudioSource) )[0];
        int mission = PlayerPrefs.GetInt( "objetivo");
        // Missions 1-3 and 7-9 get the hostage line; any other value, including the 0 returned
        // when nothing is saved, gets the other clip.
        if ( mission == 1 || mission == 2 || mission == 3 || mission == 7 || mission == 8 || mission == 9 )
        {
            audioSource.PlayOneShot( saveTheHostageSound );
        }
        else
        {
            audioSource.PlayOneShot( letsGoSound );
        }
        InvokeRepeating( "PlayRandomSound", 5, 5);
        yield return new WaitForSeconds(2);
        audioSource = (AudioSource) GetComponents( typeof(AudioSource) )[1];
        audioSource.Play();
    }
    
    public virtual  void  PlayRandomSound (  )
    {
        // Integer Range excludes its maximum, so r is 1 or 2 and a clip plays on about half of the
        // calls; the clip index runs from 1 to sounds.Length - 1.
        int r = UnityEngine.Random.Range( 1, 3);
        if ( r == 1 )
        {
            AudioSource audioSource = (AudioSource) GetComponent( typeof(AudioSource) );
            int sound = UnityEngine.Random.Range( 1, sounds.Length);
            audioSource.PlayOneShot( sounds[sound] );
        }
    }
    
}
