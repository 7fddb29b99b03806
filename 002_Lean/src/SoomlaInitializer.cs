/*
 * Initializes the Soomla store first, then activates the store manager and menu objects.
 */
using UnityEngine;
using Soomla.Store;

public class SoomlaInitializer : MonoBehaviour 
{
	public GameObject storeManager;
	public GameObject gerenciadorMenu;


	void Start()
	{
			
		SoomlaStore.Initialize( new SniperStoreAssets() );
		
		storeManager.SetActive(true);
		gerenciadorMenu.SetActive(true);
	}

}
