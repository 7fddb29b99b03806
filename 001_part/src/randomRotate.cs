/*
 * Picks a new random target rotation every rotateEverySecond seconds and eases the object toward
 * it each frame.
 */
using System;
using UnityEngine;

[Serializable()]
public class randomRotate : MonoBehaviour
{
    private Quaternion rotTarget;
    public float rotateEverySecond;
    public randomRotate (  )
    {
        rotateEverySecond = 1;
    }
    
    public virtual void  Start (  )
    {
        randomRot();
        InvokeRepeating( "randomRot", 0, rotateEverySecond);
    }
    
    public virtual void  Update (  )
    {
        // The blend factor grows with elapsed time: at 10 seconds with 0.02-second frames it is
        // 0.2, so turning gets faster the longer the scene runs.
        transform.rotation = Quaternion.Lerp(transform.rotation, rotTarget, ( Time.time *  Time.deltaTime ));
    }
    
    public virtual  void  randomRot (  )
    {
        rotTarget = UnityEngine.Random.rotation;
    }
    
}
