/*
 * Tests the store, ad and analytics scripts on a world that Scene resets before each test. Each
 * test builds objects with Make, Store or Camera, runs one frame so their startup code executes,
 * then buys, grants or presses keys and checks balances, PlayerPrefs flags, label texts and which
 * panels are active. MarketBilling.paid decides whether a purchase completes, so tests that expect
 * goods set it to true before buying. Because these checks read shared static state such as
 * PlayerPrefs and StartAppWrapper counters, they rely on Scene's reset and on tests running one at
 * a time.
 */
using Soomla.Store;
using UnityEngine;
using UnityEngine.Cloud.Analytics;
using Xunit;

public class StoreTests : Scene
{
	[Fact]
	public void J17_StoreStartsWithTheCatalogueThenSwitchesOnTheManagerAndMenu()
	{
		StoreManager store = Store();
		// The store starts inactive, so finding it active after one frame shows the initializer
		// switched it on.
		store.gameObject.SetActive(false);
		var menu = Obj("menu");
		var initializer = Make<SoomlaInitializer>();
		initializer.storeManager = store.gameObject;
		initializer.gerenciadorMenu = menu;
		Run(Host.FrameTime);
		Assert.True(On(store.gameObject) && On(menu));
		var assets = new SniperStoreAssets();
		// The catalogue holds 1 currency, 35 goods and 3 currency packs.
		Assert.Equal(new[] { 1, 35, 3 }, new[] { assets.GetCurrencies().Length, assets.GetGoods().Length, assets.GetCurrencyPacks().Length });
		Assert.Equal("Coins", StoreInfo.GetItemByItemId("coin_currency").Name);
		Assert.Equal("place_coin_in_pay_phone", store.audioCoins.name);
		Assert.NotNull(StoreEvents.OnGoodBalanceChanged);
	}

	[Fact]
	public void J18_CoinsAndEnergyChangeAndShow()
	{
		StoreManager store = Store();
		var bar = Make<menuSuperior>();
		// The store is given the top bar as its menu, so the coin label it updates is the one
		// checked below.
		store.gerenciadorMenu = bar.gameObject;
		Run(Host.FrameTime);
		store.GiveCoins(70);
		Assert.Equal(70, store.GetTotalCoins());
		// Granting coins updates the bar's text as well as the balance.
		Assert.Equal("70", bar.contagemMoedas.text);
		store.GiveEnergy(2);
		store.RemoveEnergy(1);
		Assert.Equal(1, store.GetCurrentEnergy());
	}

	[Fact]
	public void EnergyIsCappedAt10AndNotTakenWhenInfinite()
	{
		StoreManager store = Store();
		Run(Host.FrameTime);
		store.GiveEnergy(7);
		// 7 plus 5 would be 12, but the balance stops at 10.
		store.GiveEnergy(5);
		Assert.Equal(10, store.GetCurrentEnergy());
		MarketBilling.paid = true;
		store.BuyMasterPack();
		// After a paid master pack, removing 3 energy leaves it at 10.
		store.RemoveEnergy(3);
		Assert.Equal(10, store.GetCurrentEnergy());
	}

	[Fact]
	public void J19_ExplosiveBulletAndRemoveAdsSetTheirFlags()
	{
		gerenciadorObjetivos manager = Camera();
		// Camera() created the store at this path, so the manager and the test act on the same
		// store.
		StoreManager store = GameObject.Find("/IAP/SniperHero/StoreManager").GetComponent<StoreManager>();
		store.GiveExplosiveBullet(1);
		Assert.Equal("explosive", PlayerPrefs.GetString("killType"));
		// Spending the one explosive bullet brings the count to 0 and sets the kill type back to
		// normal.
		manager.gastarBalaExplosiva();
		Assert.Equal(0, store.GetExplosiveBulletsCount());
		Assert.Equal("normal", PlayerPrefs.GetString("killType"));
		MarketBilling.paid = true;
		store.BuyRemoveAds();
		Assert.Equal(1, PlayerPrefs.GetInt("ads"));
	}

	[Fact]
	public void J20_UnpaidPurchaseShowsNotCompletedAndGivesNothing()
	{
		StoreManager store = Store();
		Run(Host.FrameTime);
		// paid is never set here, so both purchases fail, leave coins at 0 and do not set the
		// master pack flag.
		store.BuyCoinPack10000();
		store.BuyMasterPack();
		Assert.True(On(store.feedbackCompraNaoConcluida));
		Assert.Equal(0, store.GetTotalCoins());
		Assert.Equal(0, PlayerPrefs.GetInt("masterpack.naooferecer"));
		store.FecharFeedBackCompraCancelada();
		Assert.False(On(store.feedbackCompraNaoConcluida));
	}

	[Fact]
	public void PaidMasterPackGivesEverythingAndClosesThePanels()
	{
		StoreManager store = Store();
		var canvas = new GameObject("Canvas");
		foreach (string panel in new[] { "semEnergiaFeedBack", "PainelPacoteMaster" })
			new GameObject(panel).transform.parent = canvas.transform;
		Run(Host.FrameTime);
		MarketBilling.paid = true;
		store.BuyCoinPack40000();
		Assert.Equal(40000, store.GetTotalCoins());
		store.BuyMasterPack();
		// The master pack adds 100000 to the 40000 already bought, giving 140000.
		Assert.Equal(140000, store.GetTotalCoins());
		Assert.Equal(10, store.GetCurrentEnergy());
		Assert.Equal(1, StoreInventory.GetItemBalance(SniperStoreAssets.INFINITE_ENERGY_ITEM_ID));
		Assert.Equal(1, PlayerPrefs.GetInt("ads"));
		Assert.Equal(1, PlayerPrefs.GetInt("masterpack.naooferecer"));
		Assert.Contains(store.audioCoins, Played(store));
		Assert.False(canvas.transform.GetChild(0).gameObject.activeSelf || canvas.transform.GetChild(1).gameObject.activeSelf);
		Assert.False(On(store.feedbackCompraNaoConcluida));
	}

	[Fact]
	public void AfterASceneReloadOnlyTheNewStoreManagerGrantsTheMasterPack()
	{
		// The menu scene is built by a callback that creates a fresh store when the level loads.
		Host.Scene("menu", () => Store());
		Store();
		Run(Host.FrameTime);
		Application.LoadLevel("menu");
		// Two frames let the load finish and the new store start before it is looked up.
		Run(2 * Host.FrameTime);
		StoreManager store = GameObject.Find("/IAP/SniperHero/StoreManager").GetComponent<StoreManager>();
		MarketBilling.paid = true;
		store.BuyMasterPack();
		// Exactly 100000 coins and no logged errors show a single store handled the purchase.
		Assert.Equal(100000, store.GetTotalCoins());
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void J21_PriceLabelsShowTheCatalogueAndMarketPrices()
	{
		StoreManager store = Store();
		Run(Host.FrameTime);
		store.UpdateUpgradePrices();
		Assert.Equal("200 Coins", store.textoPrecoZoom.text);
		Assert.Equal("200 Coins", store.textoPrecoDano.text);
		store.UpdatePackPrices();
		Assert.Equal("5.00", store.textoPrecoPack40000.text);
		store.UpdateMasterPackPrice();
		Assert.Equal("10.00", store.textoPrecoMasterPack.text);
		store.textoPrecoEnergiaInfinita.text = "old";
		store.UpdateInfiniteEnergyPrice();
		// Setting "old" first shows the update overwrites the label.
		Assert.Equal("", store.textoPrecoEnergiaInfinita.text);
	}

	[Fact]
	public void J22_InterstitialOnEveryEvenLaunchAndBackClosesTheAdFirst()
	{
		Make<ads_appodeal>();
		Run(Host.FrameTime);
		// On the first launch no interstitial is shown, and on the second launch one is shown.
		Assert.Equal(0, StartApp.StartAppWrapper.adsShown);
		Make<ads_appodeal>();
		Make<StartAppBackPlugin>();
		Run(Host.FrameTime);
		Assert.Equal(1, StartApp.StartAppWrapper.adsShown);
		Assert.True(StartApp.StartAppWrapper.adReady);
		// The first Escape only closes the ready ad. The second Escape quits.
		Host.KeyUp(KeyCode.Escape);
		Run(Host.FrameTime);
		Assert.False(Host.QuitCalled);
		Host.KeyUp(KeyCode.Escape);
		Run(Host.FrameTime);
		Assert.True(Host.QuitCalled);
	}

	[Fact]
	public void NoInterstitialOnceAdsAreRemoved()
	{
		PlayerPrefs.SetInt("contadorADS", 1);
		PlayerPrefs.SetInt("ads", 1);
		Make<ads_appodeal>();
		Run(Host.FrameTime);
		// The launch counter still goes from 1 to 2, yet the ads flag stops the interstitial.
		Assert.Equal(2, PlayerPrefs.GetInt("contadorADS"));
		Assert.Equal(0, StartApp.StartAppWrapper.adsShown);
	}

	[Fact]
	public void J23_AnalyticsStartsWithItsProjectId()
	{
		// The project id is checked after a single frame of startup.
		Make<analytics>();
		Run(Host.FrameTime);
		Assert.Equal("YOUR_UNITY_ANALYTICS_PROJECT_ID", UnityAnalytics.projectId);
	}
}
