/*
 * Each frame moves the x and y components of the material's _WaveAndDistance vector in opposite
 * directions, by a random amount scaled by its w component, and leaves z and w unchanged.
 */
using System;
using UnityEngine;

[Serializable()]
public class ai : MonoBehaviour
{
    public virtual void  Start (  )
    {
    }
    
    public virtual void  Update (  )
    {
        Vector4 wavesNatural = renderer.material.GetVector( "_WaveAndDistance");
        float localW = wavesNatural.w;
        wavesNatural.x += ( Time.deltaTime *  0.1f *  localW *  UnityEngine.Random.value );
        wavesNatural.y -= ( Time.deltaTime *  0.1f *  localW *  UnityEngine.Random.value );
        renderer.material.SetVector( "_WaveAndDistance", new Vector4(wavesNatural.x, wavesNatural.y, wavesNatural.z, localW));
    }
    
}
