/*
 * Drives the main menu: it unlocks level buttons from saved progress, switches from the home group
 * to the level list, and loads a mission after a short delay. The chosen mission number is saved
 * under objetivo before the scene loads, so scripts in the loaded scene can read it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable()]
public class MenuManager : MonoBehaviour
{
    public AudioClip clickMissionSound;
    public Transform loadingImage;
    public Transform fasesGroup;
    public Transform homeGroup;
    public AudioClip soundPlay;
    public AudioClip lockedLevel;
    public GameObject crossPromotion;
    public Transform[] transformButtonsUnlocked;
    public Transform[] transformButtonsLocked;
    public virtual void  Start (  )
    {
        CheckLevels();
    }
    
    public virtual  void  CheckLevels (  )
    {
        // Levels 2 to 12 are checked, skipping 7, and level a maps to button index a - 1, so both
        // button arrays need at least 12 entries; a level counts as unlocked only when its saved
        // value is exactly 1.
        for ( int a = 2; a <= 12; a++ )
        {
            if ( a != 7 && PlayerPrefs.GetInt( "Fase" + a.ToString(), 0 ) == 1 )
            {
                transformButtonsLocked[a - 1].active = false;
                transformButtonsUnlocked[a - 1].active = true;
            }
        }
    }
    
    public virtual  void  ClickMission ( int mission  )
    {
        audio.PlayOneShot( clickMissionSound );
        StartCoroutine(WaitAndLoadLevel(mission));
    }
    
    public virtual  void  ClickPlay (  )
    {
        audio.PlayOneShot( soundPlay );
        crossPromotion.active = false;
        homeGroup.active = false;
        fasesGroup.active = true;
        CheckLevels();
    }
    
    public virtual  void  ClickLockedLevel (  )
    {
        audio.PlayOneShot( lockedLevel );
    }
    
    public virtual  void  ClickRate (  )
    {
        audio.PlayOneShot( soundPlay );
        WaitAndRate();
    }
    
    public virtual  void  WaitAndRate (  )
    {
        Application.OpenURL( "market://details?id=com.example.game" );
    }
    
    public virtual  IEnumerator WaitAndLoadLevel ( int mission  )
    {
        PlayerPrefs.SetInt( "objetivo", mission);
        loadingImage.active = true;
        // The one-second wait keeps the loading image and click sound showing before the scene
        // switch begins.
        yield return new WaitForSeconds(1);
        Application.LoadLevel( GetLevelByMission(mission) );
    }
    
    public virtual  string GetLevelByMission ( int mission  )
    {
        string levelName = string.Empty;
        // Missions up to 6 use cenario1, and anything higher uses cenario2; for example, mission 7
        // loads cenario2.
        if ( mission <= 6 )
        {
            levelName = "cenario1";
        }
        else
        {
            levelName = "cenario2";
        }
        return levelName;
    }
    
}
