/*
 * A projectile that destroys its own game object once its lifetime passes maxLifetime seconds or
 * when it enters any trigger collider.
 */
using System;
using UnityEngine;
[Serializable]
[AddComponentMenu("ControlFreak-Demos-JS/BulletJS")]
public class BulletJS : MonoBehaviour
{	
	private GunJS gun;
	public float maxLifetime = 5;
	private float lifetime = 0;
	
	public virtual void Init (GunJS gun )
	{
		this.gun = gun;
		lifetime = 0;
	}
	
	public virtual void FixedUpdate ()
	{
		lifetime += Time.deltaTime;
		if (!( lifetime <= maxLifetime ))
			Destroy(this.gameObject);
	}
	
	public virtual void OnTriggerEnter ( Collider objectHit  )
	{
		Destroy(this.gameObject);
	}

}
