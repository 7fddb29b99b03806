/*
 * Exercises the menu scripts: each test builds its objects, advances the clock so Awake and Start
 * run, then calls the scripts' button handlers and checks panels, sounds, PlayerPrefs keys, store
 * balances and the loaded level. Each timed step is checked on both sides of its edge, for
 * instance 1.9 s and then 0.2 s more for a two-second delay. Small static builders (Buttons,
 * WeaponMenu, MissionMenu) supply the references a script would normally get from the editor, and
 * they also link the store and menu to each other where a script reaches back through those links.
 */
using System;
using System.Linq;
using Lean;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene
{
	/// <summary>
	/// carregarJogo requests "menu" during its first frame. The request is handled at the end of
	/// that same Step: every object is killed, the name is recorded and the builder registered
	/// through Host.Scene runs. One frame is therefore enough for both asserts.
	/// </summary>
	[Fact]
	public void J01_BootLoadsTheMenu()
	{
		bool built = false;
		Host.Scene("menu", () => built = true);
		Make<carregarJogo>();
		Run(Host.FrameTime);
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.True(built);
	}

	/// <summary>
	/// The first frame lets Start run before the click. After the click the fade is showing at
	/// once, and the loading screen appears only between 1.9 s and 2.1 s later, together with the
	/// switch to "menuArma".
	/// </summary>
	[Fact]
	public void J02_PlayFadesThenLoadsTheWeaponMenu()
	{
		var menu = Make<menuPrincipal>();
		Run(Host.FrameTime);
		menu.irMenuArma();
		Assert.Contains(menu.select, Played(menu));
		Assert.True(On(menu.fade));
		Run(1.9f);
		Assert.False(On(menu.loading));
		Run(0.2f);
		Assert.True(On(menu.loading));
		Assert.Equal("menuArma", Application.loadedLevelName);
	}

	/// <summary>
	/// The three price labels are read from the store as market prices: 2.00, 5.00 and 10.00 for
	/// the 10000, 40000 and 100000 coin packs. Opening the shop swaps the title and the first
	/// buttons for the coin panel and the back button. voltarMoedas swaps them back.
	/// </summary>
	[Fact]
	public void J03_CoinShopShowsMarketPricesAndGoesBack()
	{
		StoreManager store = Store();
		var menu = Make<menuPrincipal>();
		menu.storeManager = store.gameObject;
		menu.titulo.SetActive(true);
		Run(Host.FrameTime);
		menu.moedas();
		Assert.Equal(new[] { "2.00", "5.00", "10.00" }, new[] { store.textoPrecoPack10000.text, store.textoPrecoPack40000.text, store.textoPrecoPack100000.text });
		Assert.True(On(menu.moedasUI) && On(menu.botaoVoltar));
		Assert.False(On(menu.titulo) || On(menu.botoesIniciaisUI));
		menu.voltarMoedas();
		Assert.True(On(menu.titulo) && On(menu.botoesIniciaisUI));
		Assert.False(On(menu.moedasUI));
	}

	/// <summary>
	/// The video component is enabled, so freeCoins takes the ready-video path. It shows the video
	/// exactly once, opens the feedback panel and credits 100 coins. fecharFreeCoins only closes
	/// the panel.
	/// </summary>
	[Fact]
	public void J04_FreeCoinsShowTheReadyVideoAndPay100()
	{
		StoreManager store = Store();
		var video = Make<AppodealRewardVideo>();
		var menu = Make<menuPrincipal>();
		menu.storeManager = store.gameObject;
		menu.appodealVideo = video.gameObject;
		Run(Host.FrameTime);
		menu.freeCoins();
		Assert.Equal(1, video.videosShown);
		Assert.True(On(menu.freeCoinsFeedback));
		Assert.Equal(100, store.GetTotalCoins());
		menu.fecharFreeCoins();
		Assert.False(On(menu.freeCoinsFeedback));
	}

	/// <summary>
	/// With the video disabled, the first freeCoins shows the no-video panel and pays nothing, but
	/// it leaves videoReady set. The second call therefore pays 50, not the main menu's 100, and
	/// plays audioCoins. freeCoinsFechar closes both panels.
	/// </summary>
	[Fact]
	public void MenuArmaFreeCoinsWithoutVideoShowsThePanelAndLoadsAnother()
	{
		StoreManager store = Store();
		var video = Make<AppodealRewardVideo>();
		video.enabled = false;
		var menu = Make<menuArma>();
		menu.storeManager = store.gameObject;
		menu.appodealVideo = video.gameObject;
		Run(Host.FrameTime);
		menu.freeCoins();
		Assert.True(On(menu.feedBackSemVideo));
		Assert.Equal(0, store.GetTotalCoins());
		menu.freeCoins();
		Assert.Equal(50, store.GetTotalCoins());
		Assert.Contains(menu.audioCoins, Played(menu));
		Assert.True(video.videoReady);
		menu.freeCoinsFechar();
		Assert.False(On(menu.freeCoinsFeedback) || On(menu.feedBackSemVideo));
	}

	/// <summary>
	/// Start fills energy to 10 and stamps the current hour into the TimeMenu.* keys. Removing 4
	/// leaves 6, and a second later the stored hour still matches, so no refill happens. Rewriting
	/// day, hour, month and year to one hour ago makes the next check refill to 10.
	/// </summary>
	[Fact]
	public void J05_EnergyComesOnceAnHour()
	{
		StoreManager store = Store();
		var menu = Make<menuPrincipal>();
		menu.storeManager = store.gameObject;
		Run(Host.FrameTime);
		Assert.Equal(10, store.GetCurrentEnergy());
		Assert.Equal(DateTime.Now.Hour, PlayerPrefs.GetInt("TimeMenu.Hora"));
		store.RemoveEnergy(4);
		Run(1);
		Assert.Equal(6, store.GetCurrentEnergy());
		DateTime hourAgo = DateTime.Now.AddHours(-1);
		PlayerPrefs.SetInt("TimeMenu.Dia", hourAgo.Day);
		PlayerPrefs.SetInt("TimeMenu.Hora", hourAgo.Hour);
		PlayerPrefs.SetInt("TimeMenu.Mes", hourAgo.Month);
		PlayerPrefs.SetInt("TimeMenu.Ano", hourAgo.Year);
		Run(1);
		Assert.Equal(10, store.GetCurrentEnergy());
	}

	/// <summary>
	/// No main menu runs here, so energy starts empty and GiveEnergy(3) leaves 3. With five bar
	/// children e0..e4, the bar lights e0 to e2 and leaves e3 and e4 off. removerEnergia takes one
	/// unit from the store and turns off e2 straight away.
	/// </summary>
	[Fact]
	public void J06_TopBarShowsEnergyAndCoins()
	{
		StoreManager store = Store();
		Run(Host.FrameTime);
		store.GiveEnergy(3);
		store.GiveCoins(250);
		var bar = Make<menuSuperior>();
		store.gerenciadorMenu = bar.gameObject;
		bar.storeManager = store.gameObject;
		for (int i = 0; i < 5; i++) new GameObject("e" + i).transform.parent = bar.barraEnergia;
		Run(Host.FrameTime);
		Assert.Equal(new[] { true, true, true, false, false }, Enumerable.Range(0, 5).Select(i => On(bar.barraEnergia.GetChild(i).gameObject)));
		Assert.Equal("250", bar.contagemMoedas.text);
		bar.removerEnergia();
		Assert.Equal(2, store.GetCurrentEnergy());
		Assert.False(On(bar.barraEnergia.GetChild(2).gameObject));
	}

	/// <summary>
	/// Twelve parentless transforms named name0 to name11, one per stage button. Each starts
	/// active.
	/// </summary>
	static Transform[] Buttons(string name)
	{
		return Enumerable.Range(0, 12).Select(i => new GameObject(name + i).transform).ToArray();
	}

	/// <summary>
	/// Fase3 switches pair index 2 from the locked to the unlocked button. unlocked[2] starts
	/// inactive so that the switch is visible. locked[6] stays shown even though Fase7 is set.
	/// Mission 6 maps to "cenario1" and mission 7 to "cenario2". ClickMission stores the mission
	/// under "objetivo" and shows loading at once, and the scene is loaded within a second.
	/// </summary>
	[Fact]
	public void J07_StagesUnlockAndAMissionLoadsItsScene()
	{
		PlayerPrefs.SetInt("Fase3", 1);
		PlayerPrefs.SetInt("Fase7", 1);
		var manager = Make<MenuManager>();
		manager.transformButtonsLocked = Buttons("locked");
		manager.transformButtonsUnlocked = Buttons("unlocked");
		manager.transformButtonsUnlocked[2].gameObject.SetActive(false);
		Run(Host.FrameTime);
		Assert.False(manager.transformButtonsLocked[2].gameObject.activeSelf);
		Assert.True(manager.transformButtonsUnlocked[2].gameObject.activeSelf);
		Assert.True(manager.transformButtonsLocked[6].gameObject.activeSelf);
		Assert.Equal("cenario1", manager.GetLevelByMission(6));
		manager.ClickMission(7);
		Assert.Equal(7, PlayerPrefs.GetInt("objetivo"));
		Assert.True(manager.loadingImage.gameObject.activeSelf);
		Assert.Contains(manager.clickMissionSound, Played(manager));
		Run(1);
		Assert.Equal("cenario2", Application.loadedLevelName);
	}

	[Fact]
	public void StageMenuButtonsPlayTheirSounds()
	{
		var manager = Make<MenuManager>();
		manager.homeGroup.gameObject.SetActive(true);
		manager.transformButtonsLocked = Buttons("locked");
		manager.transformButtonsUnlocked = Buttons("unlocked");
		manager.ClickPlay();
		Assert.False(manager.homeGroup.gameObject.activeSelf || On(manager.crossPromotion));
		Assert.True(manager.fasesGroup.gameObject.activeSelf);
		manager.ClickLockedLevel();
		manager.ClickRate();
		Assert.Equal(new[] { manager.soundPlay, manager.lockedLevel, manager.soundPlay }, Played(manager));
		Assert.StartsWith("market://", Host.OpenedURL);
	}

	/// <summary>
	/// Mission selection is disabled so that its own Start cannot move the map. escolherMissao must
	/// place the map itself at posicaoMapaMundiNormal (1,2,0). The "botoes" child is added under
	/// the mission panel because abrirCapitulo hides it and voltarToWorld shows it again.
	/// </summary>
	[Fact]
	public void J08_WeaponMenuScreensSwitchPanels()
	{
		var menu = Make<menuArma>();
		new GameObject("botoes").transform.parent = menu.escolherMissaoUI.transform;
		var missions = menu.gameObject.AddComponent<GerenciadorMissaoMenu>();
		missions.enabled = false;
		missions.mapaMundi = new GameObject("mapa").AddComponent<RectTransform>();
		missions.posicaoMapaMundiNormal = new Vector3(1, 2, 0);
		menu.melhorarArma();
		Assert.Equal("desmontarArma", menu.arma.animation.played.Last());
		Assert.True(On(menu.melhorarArmaUI) && On(menu.botaoVoltar));
		menu.capacidadeTiro();
		Assert.True(On(menu.capacidadeTiroUi) && !On(menu.melhorarArmaUI));
		menu.voltarCapacidadeTiro();
		Assert.Equal("capacidadeTiroCameraOut", menu.cameraPrincipal.animation.played.Last());
		menu.escolherMissao();
		Transform botoes = menu.escolherMissaoUI.transform.FindChild("botoes");
		Assert.True(On(menu.escolherMissaoUI) && botoes.gameObject.activeSelf);
		Assert.Equal(new Vector3(1, 2, 0), missions.mapaMundi.localPosition);
		menu.abrirCapitulo();
		Assert.True(On(menu.capituloUI) && !botoes.gameObject.activeSelf);
		menu.voltarToWorld();
		Assert.True(!On(menu.capituloUI) && botoes.gameObject.activeSelf);
		menu.melhorarArmaFromEscolherMissao();
		Assert.True(On(menu.arma) && On(menu.melhorarArmaUI) && !On(menu.escolherMissaoUI));
	}

	/// <summary>
	/// Builds a weapon menu with ten bar objects for each of capacity, damage and zoom, in both the
	/// overview and the upgrade view. It links the store and the menu in both directions, because
	/// the store redraws bars and prices through gerenciadorMenu.
	/// </summary>
	static menuArma WeaponMenu(StoreManager store)
	{
		var menu = Make<menuArma>();
		Func<GameObject[]> bars = () => Enumerable.Range(0, 10).Select(i => Obj("bar" + i)).ToArray();
		menu.barrasCapacidadeTiroGeral = bars(); menu.barrasCapacidadeTiroUpgradeUI = bars();
		menu.barrasDanoGeral = bars(); menu.barrasDanoUpgradeUI = bars();
		menu.barrasZoomGeral = bars(); menu.barrasZoomUpgradeUI = bars();
		menu.storeManager = store.gameObject;
		store.gerenciadorMenu = menu.gameObject;
		return menu;
	}

	/// <summary>
	/// At level 1 one damage bar is lit and the capacity upgrade costs "200 Coins". With 250 coins,
	/// one upgrade leaves 250 - 200 = 50 and raises capacity to level 2, which lights 2 bars. The
	/// next price becomes "400 Coins".
	/// </summary>
	[Fact]
	public void J09_UpgradeIsPaidAndLightsTheNextBar()
	{
		StoreManager store = Store();
		var menu = WeaponMenu(store);
		Run(Host.FrameTime);
		Assert.Equal(1, menu.barrasDanoGeral.Count(On));
		Assert.Equal("200 Coins", store.textoPrecoCapacidadeTiro.text);
		store.GiveCoins(250);
		menu.aumentarCapacidadeTiro();
		Assert.Equal(50, store.GetTotalCoins());
		Assert.Equal(2, store.GetCurrentLevelMagazineSize());
		Assert.Equal(2, menu.barrasCapacidadeTiroUpgradeUI.Count(On));
		Assert.Equal("400 Coins", store.textoPrecoCapacidadeTiro.text);
	}

	/// <summary>
	/// With no coins, aumentarZoom keeps zoom at level 1 and opens the coin shop. 32600 coins pay
	/// for exactly the nine upgrades from level 1 to 10, so the balance ends at 0. Reaching level
	/// 10 hides the zoom upgrade line and lights all ten bars.
	/// </summary>
	[Fact]
	public void UpgradeShortOfCoinsOpensTheShopAndLevel10HidesTheLine()
	{
		StoreManager store = Store();
		var menu = WeaponMenu(store);
		menu.painelUpgradeZoom.SetActive(true);
		Run(Host.FrameTime);
		menu.aumentarZoom();
		Assert.Equal(1, store.GetCurrentLevelZoom());
		Assert.True(On(menu.moedaUI));
		store.GiveCoins(32600);
		for (int i = 0; i < 9; i++) menu.aumentarZoom();
		Assert.Equal(10, store.GetCurrentLevelZoom());
		Assert.Equal(0, store.GetTotalCoins());
		Assert.False(On(menu.painelUpgradeZoom));
		Assert.Equal(10, menu.barrasZoomGeral.Count(On));
	}

	/// <summary>
	/// A counter of 5 opens the master pack offer with its 10.00 price and resets the counter to 1.
	/// Each controleAbrirMasterPack then adds one, so the counter becomes 2. A counter of -1 is
	/// left as it is, so the offer stops counting.
	/// </summary>
	[Fact]
	public void J10_MasterPackOfferedOnTheFifthCount()
	{
		StoreManager store = Store();
		PlayerPrefs.SetInt("masterpack.contador", 5);
		var menu = WeaponMenu(store);
		Run(Host.FrameTime);
		Assert.True(On(menu.pacoteMaster));
		Assert.Equal("10.00", store.textoPrecoMasterPack.text);
		Assert.Equal(1, PlayerPrefs.GetInt("masterpack.contador"));
		menu.controleAbrirMasterPack();
		Assert.Equal(2, PlayerPrefs.GetInt("masterpack.contador"));
		menu.fecharPacoteMaster();
		Assert.False(On(menu.pacoteMaster));
		PlayerPrefs.SetInt("masterpack.contador", -1);
		menu.controleAbrirMasterPack();
		Assert.Equal(-1, PlayerPrefs.GetInt("masterpack.contador"));
	}

	/// <summary>
	/// Every phrase's English text is its id in capitals, so a localized label shows, for instance,
	/// "TITLE0" for "title0". Mission i loads "missao(i+1)" and needs capacity level 2 and damage
	/// and zoom level 1. There are four chapter buttons, each with a textNovaMissao child, and one
	/// map position per chapter for the first two chapters.
	/// </summary>
	static GerenciadorMissaoMenu MissionMenu(StoreManager store, int missions)
	{
		var localization = new GameObject("Localization").AddComponent<LeanLocalization>();
		localization.CurrentLanguage = "English";
		foreach (string phrase in new[] { "need", "ok", "title0", "context0" })
			localization.Phrases.Add(new LeanPhrase { Name = phrase, Translations = { new LeanTranslation { Language = "English", Text = phrase.ToUpper() } } });
		var menu = Make<GerenciadorMissaoMenu>();
		menu.storeManager = store;
		menu.idNecessarioMelhorarCapacidade = menu.idNecessarioMelhorarDano = menu.idNecessarioMelhorarZoom = "need";
		menu.idNaoPrecisaMelhorar = "ok";
		foreach (GameObject text in new[] { menu.tituloMissao, menu.contextoMissao, menu.statusCapacidade, menu.statusDano, menu.statusZoom })
		{
			text.AddComponent<Text>();
			text.AddComponent<LeanLocalizedText>();
		}
		menu.missaoInfo = Enumerable.Range(0, missions).Select(i => new MissaoInfo
		{
			nomeCenaMissao = "missao" + (i + 1), idTituloMissao = "title" + i, idContextoMissao = "context" + i, levelCapacidade = 2, levelDano = 1, levelZoom = 1
		}).ToArray();
		menu.botoesCapitulos = Enumerable.Range(0, 4).Select(i => Obj("capitulo" + i)).ToArray();
		foreach (GameObject button in menu.botoesCapitulos) Obj("textNovaMissao").transform.parent = button.transform;
		menu.posicaoMapaMundoParaCadaCapitulo = new[] { new Vector3(1, 0, 0), new Vector3(2, 0, 0) };
		menu.escalaMapaMundiAoSelecionarCapitulo = new Vector3(2, 2, 2);
		return menu;
	}

	/// <summary>
	/// With no saved progress, the current mission is 1 and energy starts at 10. Each mission's
	/// needs are saved under keys such as "missao3.levelCapacidade". Capacity needs 2 but the
	/// player has 1, so the label shows "NEED 2" in red. Damage needs only 1, so it shows "OK" in
	/// green. Chapters 2 to 4 stay locked.
	/// </summary>
	[Fact]
	public void J11_MissionPanelShowsTheCurrentMissionAndItsNeeds()
	{
		StoreManager store = Store();
		var menu = MissionMenu(store, 3);
		Run(Host.FrameTime);
		Assert.Equal(1, PlayerPrefs.GetInt("missaoAtual"));
		Assert.Equal(10, store.GetCurrentEnergy());
		Assert.Equal(2, PlayerPrefs.GetInt("missao3.levelCapacidade"));
		Assert.Equal("TITLE0", menu.tituloMissao.GetComponent<Text>().text);
		Assert.Equal("CONTEXT0", menu.contextoMissao.GetComponent<Text>().text);
		Text capacidade = menu.statusCapacidade.GetComponent<Text>(), dano = menu.statusDano.GetComponent<Text>();
		Assert.Equal("NEED 2", capacidade.text);
		Assert.Equal(Color.red, capacidade.color);
		Assert.Equal("OK", dano.text);
		Assert.Equal(Color.green, dano.color);
		Assert.True(On(menu.cadeado2) && On(menu.cadeado3) && On(menu.cadeado4));
		Assert.True(menu.botoesCapitulos[0].transform.FindChild("textNovaMissao").gameObject.activeSelf);
	}

	/// <summary>
	/// The asserts fix ten missions per chapter: chapter 1 holds indices 0 to 9 and chapter 2 holds
	/// 10 to 19. With mission 15 current, chapter 2 opens on index 14 and uses map position [1] =
	/// (2,0,0). Advancing stops at 14, the last unlocked mission. Five steps back stop at 10, the
	/// first of the chapter, rather than 9. Chapter 1 opens on its last mission, 9.
	/// </summary>
	[Fact]
	public void J12_NavigationStaysInTheChapterUpToTheLastUnlocked()
	{
		StoreManager store = Store();
		var menu = MissionMenu(store, 20);
		PlayerPrefs.SetInt("missaoAtual", 15);
		Run(Host.FrameTime);
		Assert.False(On(menu.cadeado2));
		Assert.True(menu.botoesCapitulos[1].transform.FindChild("textNovaMissao").gameObject.activeSelf);
		menu.AbrirCapitulo(2);
		Assert.Equal(14, menu.indiceMissaoAtual);
		Assert.Equal(new Vector3(2, 0, 0), menu.mapaMundi.localPosition);
		Assert.Equal(new Vector3(2, 2, 2), menu.mapaMundi.localScale);
		Assert.True(On(menu.botaoVoltarMissao) && !On(menu.botaoAvancarMissao));
		menu.AvancarMissao();
		Assert.Equal(14, menu.indiceMissaoAtual);
		for (int i = 0; i < 5; i++) menu.VoltarMissao();
		Assert.Equal(10, menu.indiceMissaoAtual);
		Assert.True(!On(menu.botaoVoltarMissao) && On(menu.botaoAvancarMissao));
		menu.AbrirCapitulo(1);
		Assert.Equal(9, menu.indiceMissaoAtual);
		menu.AtualizarMapaMundi(0);
		Assert.Equal(menu.escalaMapaMundiNormal, menu.mapaMundi.localScale);
	}

	/// <summary>
	/// The energy bar has ten children, one per unit. Playing costs one unit, so energy goes 10 to
	/// 9 and child 9 goes dark. With current mission 1, the scene loaded a frame later is
	/// missaoInfo[0]'s "missao1". The bonus stage always loads "faseBonus".
	/// </summary>
	[Fact]
	public void J13_PlayingTakesOneEnergyAndLoadsTheMission()
	{
		StoreManager store = Store();
		var bar = Make<menuSuperior>();
		for (int i = 0; i < 10; i++) new GameObject("e" + i).transform.parent = bar.barraEnergia;
		store.gerenciadorMenu = bar.gameObject;
		var menu = MissionMenu(store, 3);
		Run(Host.FrameTime);
		menu.JogarMissao();
		Assert.True(On(menu.loadingScreen));
		Assert.Contains(menu.select, Played(menu));
		Assert.Equal(9, store.GetCurrentEnergy());
		Assert.False(bar.barraEnergia.GetChild(9).gameObject.activeSelf);
		Run(Host.FrameTime);
		Assert.Equal("missao1", Application.loadedLevelName);
		menu.JogarFaseBonus();
		Run(Host.FrameTime);
		Assert.Equal("faseBonus", Application.loadedLevelName);
	}

	/// <summary>
	/// At zero energy, JogarMissao opens the no-energy panel, blanks the infinite-energy price
	/// label and loads nothing. Once the store shares the same panel, the store's own close button
	/// hides it. After a paid master pack, energy reads 10 after a play.
	/// </summary>
	[Fact]
	public void PlayingWithoutEnergyOpensThePanelUnlessEnergyIsInfinite()
	{
		StoreManager store = Store();
		var menu = MissionMenu(store, 3);
		Run(Host.FrameTime);
		store.RemoveEnergy(10);
		store.textoPrecoEnergiaInfinita.text = "old";
		menu.JogarMissao();
		Assert.True(On(menu.feedBackSemEnergia));
		Assert.Equal("", store.textoPrecoEnergiaInfinita.text);
		Run(Host.FrameTime);
		Assert.Equal("", Application.loadedLevelName);
		menu.FecharFeedBackSemEnergia();
		Assert.False(On(menu.feedBackSemEnergia));
		store.feedBackSemEnergia = menu.feedBackSemEnergia;
		menu.JogarMissao();
		store.FecharFeedBackEnergia();
		Assert.False(On(menu.feedBackSemEnergia));
		store.GiveEnergy(1);
		MarketBilling.paid = true;
		store.BuyMasterPack();
		menu.JogarMissao();
		Assert.Equal(10, store.GetCurrentEnergy());
	}

	[Fact]
	public void J14_RatingPanelAtMission8()
	{
		PlayerPrefs.SetInt("missaoAtual", 8);
		var rate = Make<rating>();
		Run(Host.FrameTime);
		Assert.True(On(rate.ratingPainel));
		rate.avaliar();
		Assert.Equal("sim", PlayerPrefs.GetString("avaliou"));
		Assert.False(On(rate.ratingPainel));
		Assert.StartsWith("market://", Host.OpenedURL);
		var again = Make<rating>();
		Run(Host.FrameTime);
		Assert.False(On(again.ratingPainel));
		again.ratingPainel.SetActive(true);
		again.naoAvaliar();
		Assert.False(On(again.ratingPainel));
		Assert.Single(Played(again));
	}

	/// <summary>
	/// The first clicouMelhorias comes before Start and has no effect. After Start at mission 3 the
	/// tutorial is "fazendo" and shows message 1 over a black background. Each handler moves one
	/// message further. clicouAumentar marks it "fez", after which clicouCapacidadeTiros no longer
	/// brings message 3 back.
	/// </summary>
	[Fact]
	public void J15_UpgradeTutorialStepsThroughItsMessages()
	{
		PlayerPrefs.SetInt("missaoAtual", 3);
		var tutorial = Make<tutorialMelhoria>();
		tutorial.clicouMelhorias();
		Assert.False(On(tutorial.mensagem2));
		Run(Host.FrameTime);
		Assert.Equal("fazendo", PlayerPrefs.GetString("tutorial"));
		Assert.True(On(tutorial.mensagem1) && On(tutorial.fundoPreto));
		tutorial.clicouMelhorias();
		Assert.True(On(tutorial.mensagem2) && !On(tutorial.mensagem1));
		tutorial.clicouCapacidadeTiros();
		Assert.True(On(tutorial.mensagem3) && On(tutorial.informacoes));
		tutorial.clicouAumentar();
		Assert.True(On(tutorial.mensagem4) && !On(tutorial.mensagem3));
		Assert.Equal("fez", PlayerPrefs.GetString("tutorial"));
		tutorial.clicouCapacidadeTiros();
		Assert.False(On(tutorial.mensagem3));
		tutorial.descartarMensagens();
		Assert.False(On(tutorial.mensagem4));
	}

	/// <summary>
	/// The Portuguese phrase is listed first. A Portuguese device picks "Jogar". A Spanish device
	/// falls back to "English" rather than to the first translation, and the label then shows
	/// "Play".
	/// </summary>
	[Fact]
	public void J16_PortugueseDevicePicksPortugueseAnyOtherEnglish()
	{
		var localization = new GameObject("Localization").AddComponent<LeanLocalization>();
		localization.Phrases.Add(new LeanPhrase { Name = "play", Translations = { new LeanTranslation { Language = "Portuguese", Text = "Jogar" }, new LeanTranslation { Language = "English", Text = "Play" } } });
		var label = new GameObject("label");
		label.AddComponent<Text>();
		label.AddComponent<LeanLocalizedText>().PhraseName = "play";
		Host.Language = SystemLanguage.Portuguese;
		Make<LanguageIdentifier>().leanLocalization = localization;
		Run(Host.FrameTime);
		Assert.Equal("Jogar", label.GetComponent<Text>().text);
		Host.Language = SystemLanguage.Spanish;
		Make<LanguageIdentifier>().leanLocalization = localization;
		Run(Host.FrameTime);
		Assert.Equal("English", localization.CurrentLanguage);
		Assert.Equal("Play", label.GetComponent<Text>().text);
	}
}
