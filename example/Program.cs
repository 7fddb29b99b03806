// The host's part: Unity would build these scenes from the project's scene files, which this repo
// does not hold, so the objects and inspector links the scripts expect are made here.
using System;
using System.Globalization;
using Lean;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// Kept after BuildMenu returns so that Main can read the coin text, the energy bar and the
	/// language once the run is over.
	/// </summary>
	static menuSuperior menu;
	static LeanLocalization localization;

	static void Main()
	{
		Host.Reset();
		// Application.systemLanguage reads this value, so the scripts see Portuguese only when the
		// machine's UI culture is "pt", and English for every other culture.
		Host.Language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "pt" ? SystemLanguage.Portuguese : SystemLanguage.English;
		Host.Scene("menu", BuildMenu);
		new GameObject("carregarJogo").AddComponent<carregarJogo>();
		Host.Run(3);

		// Counts children by their own active flag, out of the ten that BuildMenu adds under
		// barraEnergia.
		int lit = 0;
		for (int i = 0; i < menu.barraEnergia.GetChildCount(); i++)
			if (menu.barraEnergia.GetChild(i).gameObject.activeSelf) lit++;
		Console.WriteLine("scene: " + Application.loadedLevelName);
		Console.WriteLine("coins: " + menu.contagemMoedas.text);
		Console.WriteLine("energy bars lit: " + lit + " of " + menu.barraEnergia.GetChildCount());
		Console.WriteLine("language: " + localization.CurrentLanguage);
	}

	static void BuildMenu()
	{
		var iap = new GameObject("IAP");
		var hero = new GameObject("SniperHero");
		hero.transform.parent = iap.transform;
		var store = new GameObject("StoreManager");
		store.transform.parent = hero.transform;
		// The StoreManager object is switched off before its scripts are added, so AddComponent
		// does not awaken them; they wait until the object is activated.
		store.SetActive(false);
		store.AddComponent<AudioSource>();
		StoreManager storeManager = store.AddComponent<StoreManager>();

		var video = new GameObject("AppodealRewardVideo");
		video.AddComponent<AppodealRewardVideo>();

		var menuObject = new GameObject("Menu");
		// The same holds for Menu: its scripts are added while it is off, so none of them awakens
		// before the fields below are wired.
		menuObject.SetActive(false);
		menuObject.AddComponent<AudioSource>();
		menuPrincipal principal = menuObject.AddComponent<menuPrincipal>();
		principal.storeManager = store;
		principal.appodealVideo = video;
		menu = menuObject.AddComponent<menuSuperior>();
		menu.storeManager = store;
		menu.contagemMoedas = new GameObject("contagemMoedas").AddComponent<Text>();
		menu.barraEnergia = new GameObject("barraEnergia").transform;
		// Ten children, energia0 to energia9, make up the energy bar that Main counts.
		for (int i = 0; i < 10; i++)
			new GameObject("energia" + i).transform.parent = menu.barraEnergia;
		storeManager.gerenciadorMenu = menuObject;

		SoomlaInitializer initializer = new GameObject("SoomlaInitializer").AddComponent<SoomlaInitializer>();
		initializer.storeManager = store;
		initializer.gerenciadorMenu = menuObject;

		new GameObject("Ads").AddComponent<ads_appodeal>();
		new GameObject("Analytics").AddComponent<analytics>();
		new GameObject("StartAppBackPlugin").AddComponent<StartAppBackPlugin>();
		var language = new GameObject("Language");
		localization = language.AddComponent<LeanLocalization>();
		// LanguageIdentifier is handed the LeanLocalization whose CurrentLanguage Main prints.
		language.AddComponent<LanguageIdentifier>().leanLocalization = localization;
	}
}
