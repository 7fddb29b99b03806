/*
 * Initializes and preloads StartApp ads, then counts each Start in PlayerPrefs.
 */
using UnityEngine;

public class ads_appodeal : MonoBehaviour
{
	public string appKey;



	// Use this for initialization
	void Start ()
	{
		
		StartApp.StartAppWrapper.init ();
		StartApp.StartAppWrapper.loadAd ();

		PlayerPrefs.SetInt ("contadorADS", PlayerPrefs.GetInt ("contadorADS") + 1);
		// The ad shows only when the count is even and the stored ads value is not 1: counts 1 and
		// 3 skip, 2 shows.
		if(PlayerPrefs.GetInt("ads") != 1 && PlayerPrefs.GetInt ("contadorADS") % 2 == 0 ){
			
			StartApp.StartAppWrapper.showAd ();
			StartApp.StartAppWrapper.loadAd ();
		}	
	}

}
