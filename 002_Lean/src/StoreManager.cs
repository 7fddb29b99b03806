/*
 * Connects the game's menus to the Soomla store. Start registers the catalogue and the store event
 * handlers; the other methods read or change inventory balances and push results to the menu
 * object by SendMessage. Each upgrade track (magazine size, damage, zoom) is stored as ten
 * separate goods, and the current level comes from which of them has a balance of 1. The static
 * maps translate between those item IDs and levels 1 to 10. Balance-change events drive the menu
 * refreshes and the price labels, while market purchases grant the master pack bundle. The query
 * and buy methods expect Start to have initialized the store.
 */
using UnityEngine;
using Soomla.Store;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using Lean;

public class StoreManager : MonoBehaviour {
	[Header("Elementos da UI")]
	public GameObject feedbackCompraNaoConcluida;
	public Text textoPrecoPack10000;
	public Text textoPrecoPack40000;
	public Text textoPrecoPack100000;
	public Text textoPrecoCapacidadeTiro;
	public Text textoPrecoDano;
	public Text textoPrecoZoom;
	public Text textoPrecoMasterPack;
	public GameObject feedBackSemEnergia;
	public Text textoPrecoEnergiaInfinita;
	[Header("Outros")]
	public GameObject gerenciadorMenu;
	/// <summary>
	/// Start overwrites this with a clip loaded from Resources, so a clip set in the inspector does
	/// not survive.
	/// </summary>
	public AudioClip audioCoins; 
	/// <summary>
	/// Maps an item ID to its level (1 to 10) for magazine-size upgrades; the paired map below maps
	/// the other way. Both are static: they are filled once in the static constructor and shared by
	/// every instance.
	/// </summary>
	private static Dictionary <string, int> magazineSizeUpgradesValue;
	private static Dictionary <int, string> magazineSizeUpgradesItemId;

	private static Dictionary <string, int> damageUpgradesValue;
	private static Dictionary <int, string> damageUpgradesItemId;

	private static Dictionary <string, int> zoomUpgradesValue;
	private static Dictionary <int, string> zoomUpgradesItemId;


	/// <summary>
	/// Each pair of maps must stay exact inverses. A key added to one map but not the other makes
	/// the level and ID lookups below throw KeyNotFoundException.
	/// </summary>
	static StoreManager () {
		magazineSizeUpgradesValue = new Dictionary <string,int>{
			{ SniperStoreAssets.MAGAZINE_SIZE_1_ITEM_ID, 1 },
			{ SniperStoreAssets.MAGAZINE_SIZE_2_ITEM_ID, 2 },
			{ SniperStoreAssets.MAGAZINE_SIZE_3_ITEM_ID, 3 },
			{ SniperStoreAssets.MAGAZINE_SIZE_4_ITEM_ID, 4 },
			{ SniperStoreAssets.MAGAZINE_SIZE_5_ITEM_ID, 5 },
			{ SniperStoreAssets.MAGAZINE_SIZE_6_ITEM_ID, 6 },
			{ SniperStoreAssets.MAGAZINE_SIZE_7_ITEM_ID, 7 },
			{ SniperStoreAssets.MAGAZINE_SIZE_8_ITEM_ID, 8 },
			{ SniperStoreAssets.MAGAZINE_SIZE_9_ITEM_ID, 9 },
			{ SniperStoreAssets.MAGAZINE_SIZE_10_ITEM_ID, 10 },
		};
		magazineSizeUpgradesItemId = new Dictionary <int,string>{
			{ 1, SniperStoreAssets.MAGAZINE_SIZE_1_ITEM_ID },
			{ 2, SniperStoreAssets.MAGAZINE_SIZE_2_ITEM_ID },
			{ 3, SniperStoreAssets.MAGAZINE_SIZE_3_ITEM_ID },
			{ 4, SniperStoreAssets.MAGAZINE_SIZE_4_ITEM_ID },
			{ 5, SniperStoreAssets.MAGAZINE_SIZE_5_ITEM_ID },
			{ 6, SniperStoreAssets.MAGAZINE_SIZE_6_ITEM_ID },
			{ 7, SniperStoreAssets.MAGAZINE_SIZE_7_ITEM_ID },
			{ 8, SniperStoreAssets.MAGAZINE_SIZE_8_ITEM_ID },
			{ 9, SniperStoreAssets.MAGAZINE_SIZE_9_ITEM_ID },
			{ 10, SniperStoreAssets.MAGAZINE_SIZE_10_ITEM_ID },
		};
		damageUpgradesValue = new Dictionary <string,int>{
			{ SniperStoreAssets.DAMAGE_1_ITEM_ID, 1 },
			{ SniperStoreAssets.DAMAGE_2_ITEM_ID, 2 },
			{ SniperStoreAssets.DAMAGE_3_ITEM_ID, 3 },
			{ SniperStoreAssets.DAMAGE_4_ITEM_ID, 4 },
			{ SniperStoreAssets.DAMAGE_5_ITEM_ID, 5 },
			{ SniperStoreAssets.DAMAGE_6_ITEM_ID, 6 },
			{ SniperStoreAssets.DAMAGE_7_ITEM_ID, 7 },
			{ SniperStoreAssets.DAMAGE_8_ITEM_ID, 8 },
			{ SniperStoreAssets.DAMAGE_9_ITEM_ID, 9 },
			{ SniperStoreAssets.DAMAGE_10_ITEM_ID, 10 },
		};
		damageUpgradesItemId = new Dictionary <int,string>{
			{ 1, SniperStoreAssets.DAMAGE_1_ITEM_ID },
			{ 2, SniperStoreAssets.DAMAGE_2_ITEM_ID },
			{ 3, SniperStoreAssets.DAMAGE_3_ITEM_ID },
			{ 4, SniperStoreAssets.DAMAGE_4_ITEM_ID },
			{ 5, SniperStoreAssets.DAMAGE_5_ITEM_ID },
			{ 6, SniperStoreAssets.DAMAGE_6_ITEM_ID },
			{ 7, SniperStoreAssets.DAMAGE_7_ITEM_ID },
			{ 8, SniperStoreAssets.DAMAGE_8_ITEM_ID },
			{ 9, SniperStoreAssets.DAMAGE_9_ITEM_ID },
			{ 10, SniperStoreAssets.DAMAGE_10_ITEM_ID },
		};
		zoomUpgradesValue = new Dictionary <string,int>{
			{ SniperStoreAssets.ZOOM_1_ITEM_ID, 1 },
			{ SniperStoreAssets.ZOOM_2_ITEM_ID, 2 },
			{ SniperStoreAssets.ZOOM_3_ITEM_ID, 3 },
			{ SniperStoreAssets.ZOOM_4_ITEM_ID, 4 },
			{ SniperStoreAssets.ZOOM_5_ITEM_ID, 5 },
			{ SniperStoreAssets.ZOOM_6_ITEM_ID, 6 },
			{ SniperStoreAssets.ZOOM_7_ITEM_ID, 7 },
			{ SniperStoreAssets.ZOOM_8_ITEM_ID, 8 },
			{ SniperStoreAssets.ZOOM_9_ITEM_ID, 9 },
			{ SniperStoreAssets.ZOOM_10_ITEM_ID, 10 },
		};
		zoomUpgradesItemId = new Dictionary <int,string>{
			{ 1, SniperStoreAssets.ZOOM_1_ITEM_ID },
			{ 2, SniperStoreAssets.ZOOM_2_ITEM_ID },
			{ 3, SniperStoreAssets.ZOOM_3_ITEM_ID },
			{ 4, SniperStoreAssets.ZOOM_4_ITEM_ID },
			{ 5, SniperStoreAssets.ZOOM_5_ITEM_ID },
			{ 6, SniperStoreAssets.ZOOM_6_ITEM_ID },
			{ 7, SniperStoreAssets.ZOOM_7_ITEM_ID },
			{ 8, SniperStoreAssets.ZOOM_8_ITEM_ID },
			{ 9, SniperStoreAssets.ZOOM_9_ITEM_ID },
			{ 10, SniperStoreAssets.ZOOM_10_ITEM_ID },
		};
	}	
	
	void Awake() {
	}
	
	// Use this for initialization
	void Start () {
	    // The handlers are attached before SoomlaStore.Initialize, so they are in place for any
	    // store event from initialization on; OnDestroy removes the same five.
	    StoreEvents.OnItemPurchased += onItemPurchased;
        StoreEvents.OnMarketPurchase += onMarketPurchase;
        StoreEvents.OnMarketPurchaseCancelled += onPurchaseCancelled;
        StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
        StoreEvents.OnGoodBalanceChanged += onGoodBalanceChanged;
        // Every inventory query and purchase in this class depends on this call having run.
        SoomlaStore.Initialize(new SniperStoreAssets());
        // onMarketPurchase plays this clip with PlayOneShot after every market purchase.
        audioCoins = Resources.Load<AudioClip>("place_coin_in_pay_phone");
	}

	// A destroyed store manager, as after a scene reload, no longer handles store events.
	void OnDestroy () {
	    StoreEvents.OnItemPurchased -= onItemPurchased;
        StoreEvents.OnMarketPurchase -= onMarketPurchase;
        StoreEvents.OnMarketPurchaseCancelled -= onPurchaseCancelled;
        StoreEvents.OnCurrencyBalanceChanged -= onCurrencyBalanceChanged;
        StoreEvents.OnGoodBalanceChanged -= onGoodBalanceChanged;
	}

    /// <summary>
    /// Runs whenever any virtual good's balance changes. The checks are independent of each other,
    /// and UpdateUpgradePrices runs for every good, because the next-level price labels depend on
    /// which levels are owned.
    /// </summary>
    public void onGoodBalanceChanged(VirtualGood good, int balance, int amountAdded) {
        /// Actions when upgrade
        if (magazineSizeUpgradesValue.ContainsKey (good.ID)) {
            CallUpdateMagazineSize ();
        }
        if (damageUpgradesValue.ContainsKey (good.ID)) {
            CallUpdateDamage ();
        }
        if (zoomUpgradesValue.ContainsKey (good.ID)) {
            CallUpdateZoom ();
        }
        if (good.ID == SniperStoreAssets.ENERGY_ITEM_ID) CallUpdateEnergy ();
        /// Updating explosive bullet usability
        if (good.ID == SniperStoreAssets.EXPLOSIVE_BULLET_ITEM_ID) 
        {
            // Reads the balance from the inventory instead of using the event's balance argument.
            // Any positive count selects explosive kills, and a count of zero switches back to
            // normal.
            if (StoreInventory.GetItemBalance (good.ID) > 0)
                PlayerPrefs.SetString ("killType", "explosive");
            else
                PlayerPrefs.SetString ("killType", "normal");
        }
        // Remove Ads
        if (good.ID == SniperStoreAssets.REMOVE_ADS_ITEM_ID) {
            // The flag is set to 1 only while the item is owned; nothing in this class sets it
            // back to 0.
            if (StoreInventory.GetItemBalance (good.ID) > 0)
                PlayerPrefs.SetInt ("ads", 1);
        }
        UpdateUpgradePrices();
    }
	
	/// <summary>
	/// Any currency change, up or down, refreshes the menu's coin counter.
	/// </summary>
	private void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded) {
        UpdateMoney();
	}

    /// <summary>
    /// Opens the menu's insufficient-funds panel; only the three upgrade purchase methods call
    /// this.
    /// </summary>
    private void insufficientFunds() {
        gerenciadorMenu.SendMessage("fundosInsuficientesAbrir", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Shows the incomplete-purchase feedback for any cancelled market purchase;
    /// FecharFeedBackCompraCancelada hides it again.
    /// </summary>
    private void onPurchaseCancelled(PurchasableVirtualItem item)
    {
        feedbackCompraNaoConcluida.SetActive(true);
    }

    /// <summary>
    /// Runs after a real-money purchase completes. Every market item plays the coin sound and
    /// closes the purchase panels; the master pack also grants its bundle first.
    /// </summary>
    private void onMarketPurchase(PurchasableVirtualItem item, string str, Dictionary<string, string> dic)
    {
        if (item.ID == SniperStoreAssets.MASTER_PACK_ITEM_ID) {
            // GiveEnergy caps the total at 10, so with 4 energy this adds 6, not 10.
            // CallUpdateEnergy then pushes the new count to the menu.
            GiveEnergy (10);
            CallUpdateEnergy();
            StoreInventory.GiveItem (SniperStoreAssets.INFINITE_ENERGY_ITEM_ID, 1);
            StoreInventory.GiveItem (SniperStoreAssets.REMOVE_ADS_ITEM_ID, 1);
            StoreInventory.GiveItem (SniperStoreAssets.COINS_PACK_100000_ITEM_ID, 1);
            // A persisted flag recording that the master pack was bought; this class never reads
            // it.
            PlayerPrefs.SetInt ("masterpack.naooferecer", 1);
        }
        // Needs an AudioSource on this GameObject. Without one, this line throws, and
        // FecharPaineisDeCompra is never reached.
        GetComponent<AudioSource> ().PlayOneShot (audioCoins);
        FecharPaineisDeCompra ();
    }
    private void FecharPaineisDeCompra ()
    {
        // Either panel may be absent from the scene; each lookup failure is swallowed on its own,
        // so the other panel still closes and the purchase flow goes on.
        try {
            GameObject.Find ("Canvas").transform.FindChild ("semEnergiaFeedBack").gameObject.SetActive (false);
        }
        catch (Exception error) {
        }
        try {
            GameObject.Find ("Canvas").transform.FindChild ("PainelPacoteMaster").gameObject.SetActive (false);
        }
        catch (Exception error) {
        }
    }

    /// <summary>
    /// Empty handler; the effects of a purchase reach this class through onGoodBalanceChanged and
    /// onCurrencyBalanceChanged instead.
    /// </summary>
    private void onItemPurchased(PurchasableVirtualItem item, string str)
    {
    }
    /// <summary>
    /// Tells the sender whether a normal restart is possible. CallRecomecar receives true when at
    /// least one energy remains and false at 0; only the energy balance is checked, not infinite
    /// energy.
    /// </summary>
    public void CallRestart (Transform sender)
    {
        bool restartNormal = GetCurrentEnergy () > 0;
        sender.SendMessage ("CallRecomecar", restartNormal, SendMessageOptions.DontRequireReceiver);  
    }

    public int GetTotalCoins() {
        return StoreInventory.GetItemBalance(SniperStoreAssets.COIN_CURRENCY_ITEM_ID);
    }
    /// <summary>
    /// Does nothing when no menu object is assigned. CallUpdateMoney below sends the same message
    /// but relies on a catch instead of a null check.
    /// </summary>
    public void UpdateMoney()
    {
        if (gerenciadorMenu != null)
            gerenciadorMenu.SendMessage("updateContagemMoedas", GetTotalCoins().ToString(), SendMessageOptions.DontRequireReceiver);
    }
    public int GetExplosiveBulletsCount() {
        return StoreInventory.GetItemBalance(SniperStoreAssets.EXPLOSIVE_BULLET_ITEM_ID);
    }
    public void CallUpdateMoney() {
        try {
            gerenciadorMenu.SendMessage("updateContagemMoedas", GetTotalCoins().ToString(), SendMessageOptions.DontRequireReceiver);
        } catch (Exception error) {}
    }
    /// <summary>
    /// Sends the level number, not the item ID: owning levels 1 to 4 sends 4. Any exception,
    /// including one from a null menu object, is swallowed here, as in the three methods below.
    /// </summary>
    public void CallUpdateMagazineSize() {
        try { 
            gerenciadorMenu.SendMessage("updateCapacidadeTiro", magazineSizeUpgradesValue[GetCurrentUpgradeMagazineSize()], SendMessageOptions.DontRequireReceiver);
        } catch (Exception error) {}
    }
    public void CallUpdateDamage() {
        try { 
            gerenciadorMenu.SendMessage("updateDano", damageUpgradesValue[GetCurrentUpgradeDamage()], SendMessageOptions.DontRequireReceiver);
        } catch (Exception error) {}
    }
    public void CallUpdateZoom() {
        try { 
            gerenciadorMenu.SendMessage("updateZoom", zoomUpgradesValue[GetCurrentUpgradeZoom()], SendMessageOptions.DontRequireReceiver);
        } catch (Exception error) {}
    }
    /// <summary>
    /// Sends the raw energy balance; owning infinite energy does not change this number.
    /// </summary>
    public void CallUpdateEnergy() {
        try { 
            gerenciadorMenu.SendMessage("updateEnergia", GetCurrentEnergy(), SendMessageOptions.DontRequireReceiver);
        } catch (Exception error) {}
    }
    /// <summary>
    /// When infinite energy is owned, the balance is left untouched. Otherwise TakeItem removes the
    /// amount, and any exception it throws is discarded.
    /// </summary>
    public void RemoveEnergy(int amount) {
        try { 
            bool infiniteEnergy = StoreInventory.GetItemBalance(SniperStoreAssets.INFINITE_ENERGY_ITEM_ID) > 0;
            if (!infiniteEnergy) StoreInventory.TakeItem(SniperStoreAssets.ENERGY_ITEM_ID, amount);
        } catch (Exception error) {}
    }
    public void RemoveExplosiveBullet(int amount) {
        try { 
            StoreInventory.TakeItem(SniperStoreAssets.EXPLOSIVE_BULLET_ITEM_ID, amount);
        } catch (Exception error) {}
    }
    public void GiveExplosiveBullet(int amountGiven) {
        StoreInventory.GiveItem (SniperStoreAssets.EXPLOSIVE_BULLET_ITEM_ID, amountGiven);
    }
    public int GetCurrentEnergy() {
        return StoreInventory.GetItemBalance(SniperStoreAssets.ENERGY_ITEM_ID);
    }

    /// <summary>
    /// Caps the balance at maxEnergy by shrinking the grant. With 7 energy and 5 given,
    /// energyRemain = 10 - 12 = -2, so 5 + (-2) = 3 is given and the balance becomes 10. With 3
    /// energy and 5 given, energyRemain = 2, so all 5 are given.
    /// </summary>
    public void GiveEnergy(int amountGiven) {
        int maxEnergy = 10;
        int amountToGive;
        int currentEnergy = StoreInventory.GetItemBalance(SniperStoreAssets.ENERGY_ITEM_ID);
        int energyRemain = maxEnergy-(amountGiven+currentEnergy);
        if (energyRemain < 0) {
            amountToGive = amountGiven + energyRemain;
        } else {
            amountToGive = amountGiven;
        }
        StoreInventory.GiveItem (SniperStoreAssets.ENERGY_ITEM_ID, amountToGive);
    }

    /// <summary>
    /// The item ID of the next level to buy. At level 10 the next level is clamped to 10, so this
    /// returns the level-10 ID that is already owned.
    /// </summary>
    public string GetNextUpgradeMagazineSize() {
        return magazineSizeUpgradesItemId [GetNextLevelMagazineSize ()];
    }
    
    public string GetNextUpgradeDamage() {
        return damageUpgradesItemId [GetNextLevelDamage ()];
    }

    public string GetNextUpgradeZoom() {
        return zoomUpgradesItemId [GetNextLevelZoom ()];
    }

    public int GetCurrentLevelMagazineSize() {
        return magazineSizeUpgradesValue [GetCurrentUpgradeMagazineSize ()];
    }
    public int GetCurrentLevelDamage() {
        return damageUpgradesValue [GetCurrentUpgradeDamage ()];
    }
    
    public int GetCurrentLevelZoom() {
        return zoomUpgradesValue [GetCurrentUpgradeZoom ()];
    }
    
    /// <summary>
    /// The level after the current one, clamped to 1 to 10: level 4 gives 5, and level 10 gives 10
    /// again.
    /// </summary>
    public int GetNextLevelMagazineSize() {
        int currentLevel = magazineSizeUpgradesValue [GetCurrentUpgradeMagazineSize ()];
        int nextLevel = Mathf.Clamp (currentLevel + 1, 1, 10);
        return nextLevel;
    }
    
    public int GetNextLevelDamage() {
        int currentLevel = damageUpgradesValue [GetCurrentUpgradeDamage ()];
        int nextLevel = Mathf.Clamp (currentLevel + 1, 1, 10);
        return nextLevel;
    }

    public int GetNextLevelZoom() {
        int currentLevel = zoomUpgradesValue [GetCurrentUpgradeZoom ()];
        int nextLevel = Mathf.Clamp (currentLevel + 1, 1, 10);
        return nextLevel;
    }

    /// <summary>
    /// Scans from level 10 down and returns the first item whose balance is exactly 1, so owning
    /// levels 1 to 3 yields the level-3 ID. If none of levels 2 to 10 has a balance of 1, the
    /// level-1 ID is returned whether or not it is owned; a balance above 1 does not count.
    /// </summary>
    string GetCurrentUpgradeMagazineSize() {
        if (StoreInventory.GetItemBalance (SniperStoreAssets.MAGAZINE_SIZE_10_ITEM_ID) == 1)
            return SniperStoreAssets.MAGAZINE_SIZE_10_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.MAGAZINE_SIZE_9_ITEM_ID) == 1)
            return SniperStoreAssets.MAGAZINE_SIZE_9_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.MAGAZINE_SIZE_8_ITEM_ID) == 1)
            return SniperStoreAssets.MAGAZINE_SIZE_8_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.MAGAZINE_SIZE_7_ITEM_ID) == 1)
            return SniperStoreAssets.MAGAZINE_SIZE_7_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.MAGAZINE_SIZE_6_ITEM_ID) == 1)
            return SniperStoreAssets.MAGAZINE_SIZE_6_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.MAGAZINE_SIZE_5_ITEM_ID) == 1)
            return SniperStoreAssets.MAGAZINE_SIZE_5_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.MAGAZINE_SIZE_4_ITEM_ID) == 1)
            return SniperStoreAssets.MAGAZINE_SIZE_4_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.MAGAZINE_SIZE_3_ITEM_ID) == 1)
            return SniperStoreAssets.MAGAZINE_SIZE_3_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.MAGAZINE_SIZE_2_ITEM_ID) == 1)
            return SniperStoreAssets.MAGAZINE_SIZE_2_ITEM_ID;
        
        else
            return SniperStoreAssets.MAGAZINE_SIZE_1_ITEM_ID;
    }

    /// <summary>
    /// The same top-down scan as GetCurrentUpgradeMagazineSize, over the zoom items, with level 1
    /// as the fallback.
    /// </summary>
    string GetCurrentUpgradeZoom() {
        if (StoreInventory.GetItemBalance (SniperStoreAssets.ZOOM_10_ITEM_ID) == 1) {
            return SniperStoreAssets.ZOOM_10_ITEM_ID;
        } else if (StoreInventory.GetItemBalance (SniperStoreAssets.ZOOM_9_ITEM_ID) == 1)
            return SniperStoreAssets.ZOOM_9_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.ZOOM_8_ITEM_ID) == 1)
            return SniperStoreAssets.ZOOM_8_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.ZOOM_7_ITEM_ID) == 1)
            return SniperStoreAssets.ZOOM_7_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.ZOOM_6_ITEM_ID) == 1)
            return SniperStoreAssets.ZOOM_6_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.ZOOM_5_ITEM_ID) == 1)
            return SniperStoreAssets.ZOOM_5_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.ZOOM_4_ITEM_ID) == 1)
            return SniperStoreAssets.ZOOM_4_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.ZOOM_3_ITEM_ID) == 1)
            return SniperStoreAssets.ZOOM_3_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.ZOOM_2_ITEM_ID) == 1)
            return SniperStoreAssets.ZOOM_2_ITEM_ID;
        
        else
            return SniperStoreAssets.ZOOM_1_ITEM_ID;
    }

    /// <summary>
    /// The same top-down scan as GetCurrentUpgradeMagazineSize, over the damage items, with level 1
    /// as the fallback.
    /// </summary>
    string GetCurrentUpgradeDamage() {
        if (StoreInventory.GetItemBalance (SniperStoreAssets.DAMAGE_10_ITEM_ID) == 1)
            return SniperStoreAssets.DAMAGE_10_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.DAMAGE_9_ITEM_ID) == 1)
            return SniperStoreAssets.DAMAGE_9_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.DAMAGE_8_ITEM_ID) == 1)
            return SniperStoreAssets.DAMAGE_8_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.DAMAGE_7_ITEM_ID) == 1)
            return SniperStoreAssets.DAMAGE_7_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.DAMAGE_6_ITEM_ID) == 1)
            return SniperStoreAssets.DAMAGE_6_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.DAMAGE_5_ITEM_ID) == 1)
            return SniperStoreAssets.DAMAGE_5_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.DAMAGE_4_ITEM_ID) == 1)
            return SniperStoreAssets.DAMAGE_4_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.DAMAGE_3_ITEM_ID) == 1)
            return SniperStoreAssets.DAMAGE_3_ITEM_ID;
        
        else if (StoreInventory.GetItemBalance (SniperStoreAssets.DAMAGE_2_ITEM_ID) == 1)
            return SniperStoreAssets.DAMAGE_2_ITEM_ID;
        
        else
            return SniperStoreAssets.DAMAGE_1_ITEM_ID;
    }
    /// <summary>
    /// Adds the coins to the currency balance, then refreshes the menu's counter directly.
    /// </summary>
    public void GiveCoins(int coins)
    {
        StoreInventory.GiveItem(SniperStoreAssets.COIN_CURRENCY_ITEM_ID, coins);
        UpdateMoney();
    }
    /// <summary>
    /// Fills each upgrade label with the coin price of its next level. A single try covers all
    /// three labels, so a failure on one leaves the labels after it unchanged.
    /// </summary>
    public void UpdateUpgradePrices() {
        try {
            this.textoPrecoCapacidadeTiro.text = this.GetVirtualGoodPrice (GetNextUpgradeMagazineSize ());
            this.textoPrecoDano.text = this.GetVirtualGoodPrice (GetNextUpgradeDamage ());
            this.textoPrecoZoom.text = this.GetVirtualGoodPrice (GetNextUpgradeZoom());
        } catch (Exception error) {
        }
    }
    /// <summary>
    /// Looks the item up in the store catalogue and casts it to VirtualGood, so an ID for any other
    /// kind of item throws. The result is the price text followed by " Coins".
    /// </summary>
    public string GetVirtualGoodPrice(string itemID) {
        //get the virtual good by itemID
        VirtualGood good = (VirtualGood)StoreInfo.GetItemByItemId(itemID);
        // Writes the item's description to the Unity log on every price lookup.
        print (good.Description);
        //get the price for the virtual good
        return good.PurchaseType.GetPrice () + " Coins";
    }

    /// <summary>
    /// On first use, finds the label under Canvas/semEnergiaFeedBack/Objects/Comprar/preco and
    /// caches both the label and its panel in the fields. It then shows the market price of
    /// "infinite.energy".
    /// </summary>
    public void UpdateInfiniteEnergyPrice() {
        try {
            if (textoPrecoEnergiaInfinita == null) {
                GameObject canvas = GameObject.Find ("Canvas");
                feedBackSemEnergia = canvas.transform.FindChild ("semEnergiaFeedBack").gameObject;
                GameObject textoPrecoEnergiaInfinitaGameObject = feedBackSemEnergia.transform.FindChild ("Objects").FindChild ("Comprar").FindChild ("preco").gameObject;
                textoPrecoEnergiaInfinita = textoPrecoEnergiaInfinitaGameObject.GetComponent <Text> ();
            }
            textoPrecoEnergiaInfinita.text = GetLocalizedPrice ("infinite.energy");
        }
        catch (Exception error) {
            // If the failure came from finding the label, there is no label to blank.
            if (textoPrecoEnergiaInfinita != null)
                textoPrecoEnergiaInfinita.text = string.Empty;
        }
    }
    /// <summary>
    /// Blanks the label whenever GetLocalizedPrice throws.
    /// </summary>
    public void UpdateMasterPackPrice() {
        try {
            this.textoPrecoMasterPack.text = GetLocalizedPrice("master.pack");
        }
        catch (Exception error) {
            this.textoPrecoMasterPack.text = string.Empty;
        }
    }

    /// <summary>
    /// A single try covers all three labels; on any failure, only the 10000 pack label is blanked.
    /// </summary>
    public void UpdatePackPrices() {
        try {
            this.textoPrecoPack10000.text = GetLocalizedPrice("coin.pack.10000");
            this.textoPrecoPack40000.text = GetLocalizedPrice("coin.pack.40000");
            this.textoPrecoPack100000.text = GetLocalizedPrice("coin.pack.100000");
        }
        catch (Exception error) {
            this.textoPrecoPack10000.text = string.Empty;
        }
    }

    /// <summary>
    /// The market price string of the product, as the app store gives it.
    /// </summary>
    public string GetLocalizedPrice (string item_id) {
        // Looks the item up by market product ID, not item ID, and casts its purchase type to
        // PurchaseWithMarket. An unknown ID, or an item paid in virtual currency, makes this
        // throw; the Update*Price callers catch that.
        PurchasableVirtualItem pvi = StoreInfo.GetPurchasableItemWithProductId(item_id);
        PurchaseWithMarket market = (PurchaseWithMarket) pvi.PurchaseType;
        return market.MarketItem.MarketPriceAndCurrency;
    }

	/// <summary>
	/// Buys the next magazine level with virtual coins. An InsufficientFundsException opens the
	/// menu panel, and any other exception reaches the caller. The zoom and damage methods below
	/// work the same way.
	/// </summary>
	public void BuyUpgradeMagazineSize(){
        try {
            StoreInventory.BuyItem(GetNextUpgradeMagazineSize());
        } catch (InsufficientFundsException e) {
            insufficientFunds ();
        }
    }
	public void BuyUpgradeZoom(){
        try {
            StoreInventory.BuyItem(GetNextUpgradeZoom());
        } catch (InsufficientFundsException e) {
            insufficientFunds ();
        }
     }
	public void BuyUpgradeDamage(){
        try {
            StoreInventory.BuyItem(GetNextUpgradeDamage());
        } catch (InsufficientFundsException e) {
            insufficientFunds ();
        }
     }
	/// <summary>
	/// Unlike the upgrade purchases, these have no catch, so any exception from BuyItem reaches the
	/// caller.
	/// </summary>
	public void BuyRemoveAds(){
            StoreInventory.BuyItem(SniperStoreAssets.REMOVE_ADS_ITEM_ID);
     }
    public void BuyCoinPack10000() {
        StoreInventory.BuyItem(SniperStoreAssets.COINS_PACK_10000_ITEM_ID);
    }
    public void BuyCoinPack40000() {
        StoreInventory.BuyItem(SniperStoreAssets.COINS_PACK_40000_ITEM_ID);
    }
    public void BuyCoinPack100000()
    {
        StoreInventory.BuyItem(SniperStoreAssets.COINS_PACK_100000_ITEM_ID);  
    }
    public void BuyMasterPack()
    {
        StoreInventory.BuyItem(SniperStoreAssets.MASTER_PACK_ITEM_ID);  
    }
    public void FecharFeedBackCompraCancelada()
    {
        // Hides the feedback that onPurchaseCancelled shows.
        feedbackCompraNaoConcluida.SetActive(false);
    }
    public void FecharFeedBackEnergia()
    {
        // This field may have been replaced by the panel that UpdateInfiniteEnergyPrice found
        // under the Canvas.
        feedBackSemEnergia.SetActive(false);
    }
    public void DesativarObjeto(GameObject objeto)
    {
        objeto.SetActive (false);
    }
}
