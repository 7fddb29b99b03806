/*
 * Drives a player weapon whose type comes from the PlayerPrefs key arma, which Start sets to
 * pistola. SetTriggerState fires on a press, and FixedUpdate keeps calling FireBullet while the
 * trigger is held; FireBullet rate-limits by shotInterval, spends ammo and spawns that weapon's
 * projectile, flash and sound. An empty magazine leads to reloadCamera, which swaps cameras for
 * three seconds and refills bulletCount. The PlayerPrefs key reload marks a running camera reload
 * so no second one starts.
 */
using System;
using UnityEngine.UI;
using System.Collections;
using UnityEngine;
[Serializable]
[AddComponentMenu("ControlFreak-Demos-JS/GunJS")]
public class GunJS : MonoBehaviour
{	
	public AudioClip shotSound;
	public AudioClip shootgunSound;
	public AudioClip acwr;
	public AudioClip emptySound;
	public AudioClip reloadSound;
	private bool isFiring = false;
	public float shotInterval = 0.175f;
	private float lastShotTime = 0;
	public bool unlimitedAmmo = false;
	public int bulletCapacity = 60;
	public int bulletCount = 60;
	public Transform projectileOrigin;
	public GameObject reloadImage;
	public GameObject cameraReload;
	public GameObject cameraPrincipal;
	public GameObject canvasSniper;
	public GameObject controles;
	public GameObject maoArma;
	public GameObject maoShootgun;
	public GameObject maoMP5;
	public AnimationClip atirarAni;
	public AnimationClip reloadAni;
	/// <summary>
	/// Cleared by Reload and set back by permitirAtirar; while false, FireBullet still spends ammo
	/// but spawns nothing and plays no shot sound.
	/// </summary>
	public bool podeAtirar = true;
	public AnimationClip atirarShootgun;
	public AnimationClip reloadShootgun;
	public AnimationClip atirarMP5;
	public AnimationClip reloadMP5;
	public GameObject bulletPref;
	public GameObject shootgunBullet;
	public GameObject posicaoBala;
	public GameObject muzzleF;
	public GameObject muzzleS;
	public GameObject muzzleP;
	public GameObject scope;
	public Text bulletText;
	
	/// <summary>
	/// Sets both capacity and current count, so the magazine starts full at the new size.
	/// </summary>
	public virtual void SetBullets ( int bullets )
	{
		bulletCapacity = bullets;
		bulletCount = bullets;
		bulletText.text = "x" + bulletCount.ToString();
	}
	
	public virtual void Start ()
	{
		PlayerPrefs.SetString("arma", "pistola");
		// No reload runs yet, even if the last session ended in one.
		PlayerPrefs.SetString("reload", "false");
		isFiring = false;
		muzzleF.transform.renderer.enabled = false;
	}
	
	public virtual void SetTriggerState ( bool fire  )
	{
		// Acts only on a change of state; a press fires at once instead of waiting for the next
		// FixedUpdate, and a release just stops FixedUpdate from firing.
		if (fire != isFiring)
		{
			isFiring = fire;
			if (fire)
				FireBullet();
		}
	}
	
	public virtual void FixedUpdate ()
	{
		if (isFiring)
			FireBullet();
	}
	
	public virtual void Reload ()
	{
		reloadImage.gameObject.SetActive(false);
		// Without an AudioSource and a reloadSound nothing happens, not even for the pistol.
		if ((audio != null) && (reloadSound != null))
		{
			if (PlayerPrefs.GetString("arma") == "pistola")
			{
				podeAtirar = false;
				PlayerPrefs.SetString("reload", "true");
				StartCoroutine_Auto(reloadCamera());
			}
			// The shotgun and mp5 branches play the animation and sound only; bulletCount is
			// refilled only in reloadCamera.
			if (PlayerPrefs.GetString("arma") == "shootgun")
			{
				podeAtirar = false;
				maoShootgun.animation["reloadShootgun"].speed = 1.5f;
				maoShootgun.animation.Play("reloadShootgun");
				StartCoroutine_Auto(permitirAtirar());
				audio.loop = false;
				audio.PlayOneShot(reloadSound);
			}
			if (PlayerPrefs.GetString("arma") == "mp5")
			{
				podeAtirar = false;
				maoMP5.animation["reloadMP5"].speed = 1.5f;
				maoMP5.animation.Play("reloadMP5");
				StartCoroutine_Auto(permitirAtirar());
				audio.loop = false;
				audio.PlayOneShot(reloadSound);
			}
		}
	}
	
	public virtual IEnumerator reloadCamera ()
	{
		PlayerPrefs.SetString("reload", "true");
		controles.gameObject.SetActive(false);
		audio.loop = false;
		audio.PlayOneShot(reloadSound);
		canvasSniper.gameObject.SetActive(false);
		maoArma.gameObject.SetActive(true);
		maoArma.animation.Play("reload");
		// The reload camera takes the main camera's position so the view does not jump when they
		// swap.
		cameraReload.transform.position = cameraPrincipal.transform.position;
		cameraReload.gameObject.SetActive(true);
		cameraPrincipal.gameObject.SetActive(false);
		yield return new WaitForSeconds(3);
		PlayerPrefs.SetString("reload", "false");
		cameraReload.gameObject.SetActive(false);
		cameraPrincipal.gameObject.SetActive(true);
		canvasSniper.gameObject.SetActive(true);
		maoArma.gameObject.SetActive(false);
		StartCoroutine_Auto(permitirAtirar());
		// The refill comes after the three-second wait, so ammo stays at its old count during the
		// reload.
		bulletCount = bulletCapacity;
		bulletText.text = "x " + bulletCount.ToString();
		controles.gameObject.SetActive(true);
	}
	
	public virtual void FireBullet ()
	{
		// Example: with shotInterval 0.175 and a last shot at 1.0, a call at 1.1 returns here and
		// one at 1.2 goes on.
		if (Time.time - lastShotTime < shotInterval)
			return ;
		
		// Stamped before the ammo check, so empty clicks are rate-limited like shots.
		lastShotTime = Time.time;
		if ((unlimitedAmmo) || (bulletCount > 0))
		{
			if (!unlimitedAmmo)
				--bulletCount;
			bulletText.text = "x " + bulletCount.ToString();
			if ((projectileOrigin != null) && podeAtirar)
			{
				if (PlayerPrefs.GetString("arma") == "pistola")
				{
					scope.animation.Play();
					// The pistol shot that empties the magazine queues an automatic reload one
					// second later.
					if (bulletCount == 0)
						StartCoroutine_Auto(recarregarAutomatico());
				}
				if (PlayerPrefs.GetString("arma") == "shootgun")
				{
					// Shotgun and mp5 write shotInterval and leave it set; the pistol branch never
					// restores it.
					shotInterval = 0.35f;
					Instantiate(shootgunBullet, posicaoBala.transform.position, posicaoBala.transform.rotation);
				}
				if (PlayerPrefs.GetString("arma") == "mp5")
				{
					shotInterval = 0.1f;
					StartCoroutine_Auto(muzzleMP5());
					Instantiate(bulletPref, posicaoBala.transform.position, posicaoBala.transform.rotation);
				}
				// All three sound checks test shotSound, though the shotgun and mp5 play other
				// clips.
				if ((audio != null) && (shotSound != null) && PlayerPrefs.GetString("arma") == "pistola")
				{
					audio.loop = false;
					audio.PlayOneShot(shotSound);
				}
				if ((audio != null) && (shotSound != null) && PlayerPrefs.GetString("arma") == "shootgun")
				{
					audio.loop = false;
					audio.PlayOneShot(shootgunSound);
				}
				if ((audio != null) && (shotSound != null) && PlayerPrefs.GetString("arma") == "mp5")
				{
					audio.loop = false;
					audio.PlayOneShot(acwr);
				}
			}
		}
		else
		{
			// Firing while empty starts the camera reload for any weapon, unless one is running.
			if (PlayerPrefs.GetString("reload", "false") == "false")
				StartCoroutine_Auto(reloadCamera());
			if ((audio != null) && (emptySound != null))
			{
				audio.loop = false;
				audio.PlayOneShot(emptySound);
			}
		}
	}
	
	public virtual IEnumerator recarregarAutomatico ()
	{
		yield return new WaitForSeconds(1);
		// Checked again after the wait, since a manual reload or an empty click may have started
		// one meanwhile.
		if (PlayerPrefs.GetString("reload", "false") == "false")
			StartCoroutine_Auto(reloadCamera());
	}
	
	public virtual IEnumerator muzzle ()
	{
		// Shows the flash for 0.08 seconds, then hides it; muzzleShootgun and muzzleMP5 do the
		// same for their own flashes.
		muzzleF.transform.renderer.enabled = true;
		yield return new WaitForSeconds(0.08f);
		muzzleF.transform.renderer.enabled = false;
	}
	
	public virtual IEnumerator muzzleShootgun ()
	{
		muzzleS.transform.renderer.enabled = true;
		yield return new WaitForSeconds(0.08f);
		muzzleS.transform.renderer.enabled = false;
	}
	
	public virtual IEnumerator muzzleMP5 ()
	{
		muzzleP.transform.renderer.enabled = true;
		yield return new WaitForSeconds(0.08f);
		muzzleP.transform.renderer.enabled = false;
	}
	
	public virtual IEnumerator permitirAtirar ()
	{
		// The 0.25-second delay keeps the trigger blocked briefly after a reload's animation
		// starts or its camera swap ends.
		yield return new WaitForSeconds(0.25f);
		podeAtirar = true;
	}
}
