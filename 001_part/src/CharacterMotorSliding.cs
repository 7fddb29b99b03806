/*
 * Holds tunable sliding settings for a character motor, defaulting to enabled, speed 15, full
 * sideways control and 0.4 speed control.
 */
using System;
using UnityEngine;

[Serializable()]
public class CharacterMotorSliding
{
    public bool enabled;
    public float slidingSpeed;
    public float sidewaysControl;
    public float speedControl;
    public CharacterMotorSliding (  )
    {
        enabled = true;
        slidingSpeed = 15;
        sidewaysControl = 1f;
        speedControl = 0.4f;
    }
    
}
