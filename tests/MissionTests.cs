/*
 * Drives the in-mission scripts (objectives, counters, briefings, weapons, bullets, enemy damage,
 * failure triggers, spawners, cutscenes, sound and effects). Each test builds the script's
 * objects, advances the clock past each timed step, and checks activity, sounds, PlayerPrefs,
 * objects spawned or destroyed, and the loaded level. Several checks read a destroyed object as
 * false. Each delay is checked just before and just after its edge, so a change to a script's wait
 * time breaks the matching pair of steps. Static builders (Bullet, Enemy, Level, Buttons) supply
 * the components and children the scripts look up.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : Scene
{
	/// <summary>
	/// Objective 8 clears the "qtdInimigos" count to 0, spawns two hostage clones (one at
	/// posRefem2's position (3,0,0)) and shows the rescue-two banner. Objective 11 instead shows
	/// the kill-20 banner and hides the rescue one.
	/// </summary>
	[Fact]
	public void J24_ObjectiveSpawnsHostagesOrShowsTheKillTarget()
	{
		PlayerPrefs.SetInt("qtdInimigos", 5);
		PlayerPrefs.SetInt("objetivo", 8);
		var setup = Make<controladorObjetivos>();
		setup.refem = Prefab("refem");
		setup.posRefem2.transform.position = new Vector3(3, 0, 0);
		Run(Host.FrameTime);
		Assert.Equal(0, PlayerPrefs.GetInt("qtdInimigos"));
		Assert.Equal(2, Count("refem(Clone)"));
		Assert.Contains(Host.Objects, o => o.name == "refem(Clone)" && o.transform.position == new Vector3(3, 0, 0));
		Assert.True(On(setup.rescue2) && !On(setup.rescue1));
		PlayerPrefs.SetInt("objetivo", 11);
		var kills = Make<controladorObjetivos>();
		Run(Host.FrameTime);
		Assert.True(On(kills.kill20) && !On(kills.rescue2));
	}

	/// <summary>
	/// The bar appears between 0.9 s and 1.1 s with 0/10. For 27 kills the digits split into tens
	/// 27 / 10 = 2 and units 27 % 10 = 7, so only d2 and u7 stay lit.
	/// </summary>
	[Fact]
	public void J25_KillCounterShowsTensAndUnits()
	{
		PlayerPrefs.SetInt("objetivo", 10);
		var counter = Make<contadorInimigos>();
		Run(0.9f);
		Assert.False(On(counter.barra));
		Run(0.2f);
		Assert.True(On(counter.barra) && On(counter.d0) && On(counter.u0) && On(counter.max10));
		PlayerPrefs.SetInt("qtdInimigos", 27);
		counter.atualizar();
		GameObject[] digits = { counter.d0, counter.d1, counter.d2, counter.d3, counter.u0, counter.u1, counter.u2, counter.u3, counter.u4, counter.u5, counter.u6, counter.u7, counter.u8, counter.u9 };
		Assert.Equal(new[] { counter.d2, counter.u7 }, digits.Where(On));
	}

	/// <summary>
	/// For objective 8 the bar shows 0 of max 2. After one rescue only the _1 digit is lit.
	/// </summary>
	[Fact]
	public void J26_HostageCounterShowsTheRescuedDigit()
	{
		PlayerPrefs.SetInt("objetivo", 8);
		var counter = Make<contadorRefens>();
		Run(1.1f);
		Assert.True(On(counter.barra) && On(counter._0) && On(counter.max2));
		PlayerPrefs.SetInt("refem", 1);
		counter.atualizar();
		Assert.Equal(new[] { counter._1 }, new[] { counter._0, counter._1, counter._2, counter._3 }.Where(On));
	}

	/// <summary>
	/// Dismissing the briefing stores "false" under "mensagemIntro", plays reload and then letsGo,
	/// and shows the hand, controls and zoom. Enemies are switched on in order only up to the
	/// missing inimigo3, so 1 and 2 are on and 4 stays off, and nothing is logged as an error.
	/// </summary>
	[Fact]
	public void J27_BriefingDismissedStartsTheMissionUpToAMissingEnemy()
	{
		var briefing = Make<iniciarMIssao>();
		briefing.missao.SetActive(true);
		briefing.inimigo3 = null;
		briefing.discartarMensagem();
		Assert.Equal("false", PlayerPrefs.GetString("mensagemIntro"));
		Assert.Equal(new[] { briefing.reload, briefing.letsGo }, Played(briefing));
		Assert.True(On(briefing.maoArma) && On(briefing.controles) && On(briefing.zoomButton) && !On(briefing.missao));
		Assert.True(On(briefing.inimigo1) && On(briefing.inimigo2) && !On(briefing.inimigo4));
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// Timeline: the swipe hint appears by 1.1 s and is gone by 7.2 s. The arrow dialog and zoom
	/// button show by 8.2 s. Setting "zoom" to "True" brings the zoom hint about 2 s later. Ten
	/// seconds on, "ajustarZoom" becomes "true" and the shoot dialog with its button appears, and
	/// the dialog closes within 4 s.
	/// </summary>
	[Fact]
	public void J28_TutorialBriefingTeachesSwipeZoomAndShoot()
	{
		var tutorial = Make<tutorial_comandos>();
		PlayerPrefs.SetString("ajustarZoom", "false");
		tutorial.discartarMensagem();
		Assert.False(On(tutorial.zoomButton));
		Run(1.1f);
		Assert.True(On(tutorial.deslizeDedo) && !On(tutorial.botaoShot));
		Run(6.1f);
		Assert.False(On(tutorial.deslizeDedo));
		Run(1);
		Assert.True(On(tutorial.dialogoSeta) && On(tutorial.zoomButton));
		PlayerPrefs.SetString("zoom", "True");
		Run(2.1f);
		Assert.True(On(tutorial.ajusteZoom) && !On(tutorial.dialogoSeta));
		Run(10);
		Assert.Equal("true", PlayerPrefs.GetString("ajustarZoom"));
		Assert.True(On(tutorial.dialogoAtirar) && On(tutorial.botaoShot) && !On(tutorial.ajusteZoom));
		Run(4);
		Assert.False(On(tutorial.dialogoAtirar));
	}

	/// <summary>
	/// Iniciar swaps the start camera for the player's controls and plays reload. With
	/// tempoParaMudarEstado 2, enemy 0 gets "Seek" by 2.1 s while enemy 1 has no state yet, and
	/// enemy 1 gets "Patrol" 2 s later.
	/// </summary>
	[Fact]
	public void J29_MissionStartSwitchesEachEnemyInTurn()
	{
		var start = Make<IniciarMissao>();
		start.cameraTelaInicial.SetActive(true);
		start.inimigos = new[] { new GameObject("a"), new GameObject("b") };
		foreach (GameObject enemy in start.inimigos) enemy.AddComponent<AIBehaviors>();
		start.estadosIniciaisDosInimigos = new[] { "Seek", "Patrol" };
		start.tempoParaMudarEstado = 2;
		start.Iniciar();
		Assert.True(On(start.maoArma) && On(start.controles) && On(start.botaoZoom) && !On(start.cameraTelaInicial));
		Assert.Contains(start.reload, Played(start));
		Run(2.1f);
		Assert.Equal("Seek", start.inimigos[0].GetComponent<AIBehaviors>().activeState);
		Assert.Null(start.inimigos[1].GetComponent<AIBehaviors>().activeState);
		Run(2);
		Assert.Equal("Patrol", start.inimigos[1].GetComponent<AIBehaviors>().activeState);
	}

	/// <summary>
	/// The first shot fires as the trigger goes down, so the text reads "x 1" and the scope
	/// animates once. The second shot comes between 0.1 s and 0.2 s later and leaves 0 rounds, with
	/// two shot sounds. Within a second the reload camera takes the main camera's spot (5,1,0). It
	/// stays for about 3 s, then control returns with a full "x 2".
	/// </summary>
	[Fact]
	public void J30_PistolFiresPerIntervalAndReloadsAfterTheLastRound()
	{
		var gun = Make<GunJS>();
		gun.bulletCount = gun.bulletCapacity = 2;
		gun.cameraPrincipal.transform.position = new Vector3(5, 1, 0);
		Run(0.5f);
		Assert.Equal("pistola", PlayerPrefs.GetString("arma"));
		gun.SetTriggerState(true);
		Assert.Equal("x 1", gun.bulletText.text);
		Assert.Single(gun.scope.animation.played);
		Run(0.1f);
		Assert.Equal(1, gun.bulletCount);
		Run(0.1f);
		gun.SetTriggerState(false);
		Assert.Equal(0, gun.bulletCount);
		Assert.Equal(new[] { gun.shotSound, gun.shotSound }, Played(gun));
		Run(1);
		Assert.True(On(gun.cameraReload) && On(gun.maoArma) && !On(gun.controles) && !On(gun.canvasSniper));
		Assert.Equal(new Vector3(5, 1, 0), gun.cameraReload.transform.position);
		Assert.Equal("reload", gun.maoArma.animation.played.Last());
		Run(2.9f);
		Assert.True(On(gun.cameraReload));
		Run(0.2f);
		Assert.True(On(gun.controles) && On(gun.canvasSniper) && On(gun.cameraPrincipal) && !On(gun.cameraReload));
		Assert.Equal("x 2", gun.bulletText.text);
	}

	/// <summary>
	/// The "arma" key picks the weapon at fire time: shotgun has a 0.35 s interval and mp5 has 0.1
	/// s, and each spawns its own bullet prefab. The 0.4 s wait clears the shotgun's interval. The
	/// mp5 muzzle flash is off 0.1 s later. An mp5 reload plays at speed 1.5 and blocks firing for
	/// under 0.3 s. An empty gun shows "x0" with no space, plays the empty click and starts a
	/// reload. Holding the trigger for 2 s then gives a second reload sound.
	/// </summary>
	[Fact]
	public void ShotgunAndMp5SpawnBulletsAndEmptyGunReloads()
	{
		var gun = Make<GunJS>();
		Run(0.5f);
		PlayerPrefs.SetString("arma", "shootgun");
		gun.FireBullet();
		Assert.Equal(0.35f, gun.shotInterval);
		Assert.Equal(1, Count("shootgunBullet(Clone)"));
		PlayerPrefs.SetString("arma", "mp5");
		Run(0.4f);
		gun.FireBullet();
		Assert.Equal(0.1f, gun.shotInterval);
		Assert.True(gun.muzzleP.renderer.enabled);
		Assert.Equal(1, Count("bulletPref(Clone)"));
		Assert.Equal(new[] { gun.shootgunSound, gun.acwr }, Played(gun));
		Run(0.1f);
		Assert.False(gun.muzzleP.renderer.enabled);
		gun.Reload();
		Assert.Equal(1.5f, gun.maoMP5.animation["reloadMP5"].speed);
		Assert.False(gun.podeAtirar);
		Run(0.3f);
		Assert.True(gun.podeAtirar);
		gun.SetBullets(0);
		Assert.Equal("x0", gun.bulletText.text);
		gun.FireBullet();
		Assert.Contains(gun.emptySound, Played(gun));
		Assert.True(On(gun.cameraReload));
		gun.SetTriggerState(true);
		Run(2);
		Assert.Equal(2, Played(gun).Count(c => c == gun.reloadSound));
	}

	/// <summary>
	/// The player touching the pickup sets "arma" to "mp5", shows jg, hides the pistol and switches
	/// the pickup itself off.
	/// </summary>
	[Fact]
	public void J31_PlayerPicksUpTheMp5()
	{
		var pickup = Make<mp5>();
		pickup.pistola.SetActive(true);
		Hit(pickup, "Player");
		Assert.Equal("mp5", PlayerPrefs.GetString("arma"));
		Assert.True(On(pickup.jg) && !On(pickup.pistola) && !On(pickup.gameObject));
	}

	/// <summary>
	/// Uses UnityEngine.Object's bool conversion, which is false once the object is destroyed. With
	/// a 0.1 s lifetime the bullet is still alive at 0.1 s and gone by 0.15 s. Any trigger contact
	/// destroys the bullet within one frame.
	/// </summary>
	[Fact]
	public void J32_DemoBulletEndsByLifetimeOrTrigger()
	{
		var old = Make<BulletJS>();
		old.maxLifetime = 0.1f;
		Run(0.1f);
		Assert.True(old);
		Run(0.05f);
		Assert.False(old);
		var hit = Make<BulletJS>();
		Hit(hit, "anything");
		Run(Host.FrameTime);
		Assert.False(hit);
	}

	/// <summary>
	/// A rotation of 90 degrees about y turns forward to +x, so the expected velocities are speed
	/// times (1,0,0). The four children give scripts that read children by index something to find.
	/// bala hides child 3's renderer.
	/// </summary>
	static T Bullet<T>() where T : MonoBehaviour
	{
		var bullet = Make<T>();
		bullet.gameObject.AddComponent<Rigidbody>();
		bullet.transform.rotation = Quaternion.Euler(0, 90, 0);
		for (int i = 0; i < 4; i++) Obj("part" + i).transform.parent = bullet.transform;
		return bullet;
	}

	/// <summary>
	/// Firing drops time scale to 0.3 and gives velocity 20 × (1,0,0). A head hit sends the kill to
	/// the enemy, whose count becomes 1. It also spawns blood, restores time scale 1, hides the
	/// bullet mesh (child 3) and plays the hit sound. The bullet stops within 0.1 s and is
	/// destroyed between 2.9 s and 3.1 s after the hit.
	/// </summary>
	[Fact]
	public void J33_SniperBulletSlowsTimeAndKillsOnTheHead()
	{
		Camera();
		var bullet = Bullet<bala>();
		bullet.sangue = Prefab("sangue");
		bullet.posicaoColider.transform.position = new Vector3(0, 2, 0);
		Run(Host.FrameTime);
		Assert.Equal(0.3f, Time.timeScale);
		Assert.Contains(bullet.somBala, Played(bullet));
		Assert.Equal(new Vector3(20, 0, 0), bullet.rigidbody.velocity);
		var enemy = Make<rayCastTest3>("enemy");
		new GameObject("LevelManager").AddComponent<GerenciadorNPC>();
		var head = new GameObject("head");
		head.transform.parent = enemy.transform;
		Run(Host.FrameTime);
		Hit(bullet, "cabeca", head.transform);
		Assert.Equal(1, enemy.numeroInimigos);
		Assert.Equal(1, Count("sangue(Clone)"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(bullet.transform.GetChild(3).renderer.enabled);
		Assert.Contains(bullet.somAtingiu, Played(bullet));
		Run(0.1f);
		Assert.Equal(Vector3.zero, bullet.rigidbody.velocity);
		Run(2.8f);
		Assert.True(bullet);
		Run(0.2f);
		Assert.False(bullet);
	}

	/// <summary>
	/// bala_neve slows time only to 0.9. Hitting "parede" adds one to the objective count, restores
	/// scale 1 and destroys the bullet. Step advances scaled time by realTime × timeScale, so at
	/// scale 0.3 the 6.9 / 0.3 = 23 real seconds are 6.9 s of bullet time. The miss therefore lands
	/// between 6.9 s and 7.1 s scaled, and the count becomes 2. A "chao" hit also ends the bullet
	/// and restores scale 1.
	/// </summary>
	[Fact]
	public void SniperBulletCountsAMissOnTheWallOrAfter7Seconds()
	{
		gerenciadorObjetivos manager = Camera();
		var snow = Bullet<bala_neve>();
		Run(Host.FrameTime);
		Assert.Equal(0.9f, Time.timeScale);
		Hit(snow, "parede");
		Run(Host.FrameTime);
		Assert.Equal(1, manager.numeroInimigos);
		Assert.Equal(1, Time.timeScale);
		Assert.False(snow);
		var bullet = Bullet<bala>();
		Run(6.9f / 0.3f);
		Assert.True(bullet);
		Run(0.2f / 0.3f);
		Assert.False(bullet);
		Assert.Equal(2, manager.numeroInimigos);
		Assert.Equal(1, Time.timeScale);
		var floor = Bullet<bala>();
		Run(Host.FrameTime);
		Hit(floor, "chao");
		Run(Host.FrameTime);
		Assert.False(floor);
		Assert.Equal(1, Time.timeScale);
	}

	/// <summary>
	/// bala2 flies at 70 × (1,0,0) with no slow motion. A head hit destroys the bullet and spawns
	/// one blood clone, and a wall hit destroys it too.
	/// </summary>
	[Fact]
	public void J34_FastBulletFliesAndEndsOnWallOrHead()
	{
		var bullet = Bullet<bala2>();
		bullet.sangue = Prefab("sangue");
		Run(Host.FrameTime);
		Assert.Equal(new Vector3(70, 0, 0), bullet.rigidbody.velocity);
		Hit(bullet, "cabeca");
		Run(Host.FrameTime);
		Assert.False(bullet);
		Assert.Equal(1, Count("sangue(Clone)"));
		var wall = Bullet<bala2>();
		Hit(wall, "parede");
		Run(Host.FrameTime);
		Assert.False(wall);
	}

	[Fact]
	public void J35_BulletHoleGoesAfter10Seconds()
	{
		var hole = Make<buracoParede>();
		Run(9.9f);
		Assert.True(hole);
		Run(0.2f);
		Assert.False(hole);
	}

	/// <summary>
	/// The damage script sits on a "body" child of an "enemy" parent, so a kill can remove the
	/// whole parent. It reports kills to the given objective manager.
	/// </summary>
	static danoInimigo Enemy(gerenciadorObjetivos manager, int vida)
	{
		var body = Make<danoInimigo>("body");
		body.transform.parent = new GameObject("enemy").transform;
		body.gerenciadorObjetivo = manager.gameObject;
		body.vida = vida;
		return body;
	}

	/// <summary>
	/// One shotgun hit kills an enemy with 2 health. The kill is counted, the parent "enemy" is
	/// removed and the static body "inimigoMortoSemAni" is left. dano(3) on 3 health leaves exactly
	/// 0 and marks the enemy dead.
	/// </summary>
	[Fact]
	public void J36_ShotgunKillCountsAndLeavesTheStaticBody()
	{
		gerenciadorObjetivos manager = Camera();
		danoInimigo enemy = Enemy(manager, 2);
		Run(Host.FrameTime);
		Hit(enemy, "bala_shotgun");
		Run(Host.FrameTime);
		Assert.Equal(1, manager.numeroInimigos);
		Assert.Equal(1, Count("inimigoMortoSemAni(Clone)"));
		Assert.Null(GameObject.Find("enemy"));
		danoInimigo hurt = Enemy(manager, 3);
		hurt.dano(3);
		Assert.True(hurt.morreu);
		Assert.Equal(0, hurt.vida);
	}

	/// <summary>
	/// Two kills are needed here. A bullet takes 1 health to 0 without a kill, and only a hit at 0
	/// kills. With "killType" "explosive" that first kill leaves an exploded body. The second enemy
	/// reaches the count of 2, which is the last kill, and leaves "inimigoMorto".
	/// </summary>
	[Fact]
	public void BulletKillsOnlyAtZeroAndTheLastKillOrExplosiveChangesTheBody()
	{
		gerenciadorObjetivos manager = Camera(2);
		PlayerPrefs.SetString("killType", "explosive");
		danoInimigo enemy = Enemy(manager, 1);
		Run(Host.FrameTime);
		Hit(enemy, "balaPlayer");
		Assert.Equal(0, manager.numeroInimigos);
		Hit(enemy, "balaPlayer");
		Assert.Equal(1, Count("explosaoCorpo(Clone)"));
		danoInimigo last = Enemy(manager, 0);
		Hit(last, "balaPlayer");
		Assert.Equal(1, Count("inimigoMorto(Clone)"));
		Assert.Equal(2, manager.numeroInimigos);
	}

	/// <summary>
	/// The boss reports to the objective manager on the main camera. One hit counts a kill, leaves
	/// the static body and destroys the boss. Calling dano on the destroyed boss still counts a
	/// second kill.
	/// </summary>
	[Fact]
	public void J37_BossDamageCountsOnTheMainCamera()
	{
		gerenciadorObjetivos manager = Camera();
		var boss = Make<danoBoss>("boss");
		Hit(boss, "balaPlayer");
		Run(Host.FrameTime);
		Assert.Equal(1, manager.numeroInimigos);
		Assert.Equal(1, Count("inimigoMortoSemAni(Clone)"));
		Assert.False(boss);
		boss.dano();
		Assert.Equal(2, manager.numeroInimigos);
	}

	/// <summary>
	/// Two kills complete the mission. Unlocked mission 5 is above current mission 3, so the reward
	/// of 300 is shown, credited to the store and mission 5 becomes current. By 0.55 s "zoom" is
	/// "False" and the player is off. Victory plays by 1.05 s and the reward menu shows by 3.05 s.
	/// A second later cash and mission-complete sounds follow.
	/// </summary>
	[Fact]
	public void J38_LastKillPaysANewMissionAndPlaysTheVictory()
	{
		gerenciadorObjetivos manager = Camera(2);
		manager.jogador.SetActive(true);
		manager.missaoDesbloqueada = 5;
		manager.recompensa = 300;
		PlayerPrefs.SetInt("missaoAtual", 3);
		manager.inimigosMortos();
		manager.inimigosMortos();
		Text money = manager.recompensaMenu.transform.FindChild("titulo").GetChild(4).GetComponent<Text>();
		Assert.Equal("300", money.text);
		Assert.Equal(5, PlayerPrefs.GetInt("missaoAtual"));
		Assert.Equal(300, GameObject.Find("StoreManager").GetComponent<StoreManager>().GetTotalCoins());
		Run(0.55f);
		Assert.Equal("False", PlayerPrefs.GetString("zoom"));
		Assert.False(On(manager.jogador));
		Run(0.5f);
		Assert.Equal(new[] { manager.somVitoria }, Played(manager));
		Run(2);
		Assert.True(On(manager.recompensaMenu));
		Run(1);
		Assert.Equal(new[] { manager.somVitoria, manager.cash, manager.missaoCumpridaAudio }, Played(manager));
	}

	/// <summary>
	/// The unlocked mission equals the current one (3), so the mission is a replay: the reward
	/// shows "0" and no coins are added.
	/// </summary>
	[Fact]
	public void ReplayedMissionPaysNothing()
	{
		gerenciadorObjetivos manager = Camera(1);
		manager.missaoDesbloqueada = 3;
		manager.recompensa = 300;
		PlayerPrefs.SetInt("missaoAtual", 3);
		manager.inimigosMortos();
		Assert.Equal("0", manager.recompensaMenu.transform.FindChild("titulo").GetChild(4).GetComponent<Text>().text);
		Assert.Equal(0, GameObject.Find("StoreManager").GetComponent<StoreManager>().GetTotalCoins());
	}

	/// <summary>
	/// Names the object "LevelManager" so scripts that look it up by name can find it. The controls
	/// start active so that a failure can be seen turning them off.
	/// </summary>
	static LevelManager Level()
	{
		var level = Make<LevelManager>("LevelManager");
		level.controles.SetActive(true);
		return level;
	}

	/// <summary>
	/// A shotgun hit on a non-enemy sets its AI to "Idle" and plays the death animation "morrer".
	/// Controls go off between 1.9 s and 2.1 s, and about a second later the failure menu opens
	/// with the game-over sound.
	/// </summary>
	[Fact]
	public void J39_ShootingANonEnemyFailsTheMission()
	{
		LevelManager level = Level();
		var npc = Make<morteNaoInimigo>();
		npc.nomeAnimacaoMorteNaoInimigo = "morrer";
		var ai = npc.gameObject.AddComponent<AIBehaviors>();
		Hit(npc, "bala_shotgun");
		Assert.Equal("Idle", ai.activeState);
		Assert.Equal("morrer", npc.animation.played.Last());
		Run(1.9f);
		Assert.True(On(level.controles));
		Run(0.2f);
		Assert.False(On(level.controles));
		Run(1);
		Assert.True(On(level.menufalha));
		Assert.Contains(level.gameOver, Played(level));
	}

	/// <summary>
	/// The collider is a child of the NPC, so the area matches the tag on the hit object's parent.
	/// The NPC's AI gets "Idle" only after SegundosAguardar (2 s), not before.
	/// </summary>
	[Fact]
	public void J40_NpcInTheAreaGetsFimGame()
	{
		var area = Make<MataNPCNaArea>();
		area.tagNPC = "npc";
		area.SegundosAguardar = 2;
		var npc = Make<morteNaoInimigo>();
		npc.tag = "npc";
		var ai = npc.gameObject.AddComponent<AIBehaviors>();
		var foot = new GameObject("foot").AddComponent<Collider>();
		foot.transform.parent = npc.transform;
		area.SendMessage("OnTriggerEnter", foot);
		Run(1.9f);
		Assert.Null(ai.activeState);
		Run(0.2f);
		Assert.Equal("Idle", ai.activeState);
	}

	/// <summary>
	/// With a 1 s wait, controls are still on at 0.9 s, and by 2.1 s the failure menu is open and
	/// the controls are off.
	/// </summary>
	[Fact]
	public void J41_ShotNearbyFailsTheMissionAfterTheWait()
	{
		LevelManager level = Level();
		var near = Make<VerificaTiroPerto>();
		near.SegundosAguardar = 1;
		near.SendMessage("AtirouPerto");
		Run(0.9f);
		Assert.True(On(level.controles));
		Run(1.2f);
		Assert.True(On(level.menufalha) && !On(level.controles));
	}

	/// <summary>
	/// The first shot sends every listed enemy to "Seek". A second shot changes nothing, so an
	/// enemy moved to "Idle" stays there.
	/// </summary>
	[Fact]
	public void J42_FirstShotSendsEveryEnemyToSeekOnce()
	{
		var trigger = Make<VerificaTiroTrigger>();
		trigger.behaviorInimigos = new[] { new GameObject("a").AddComponent<AIBehaviors>(), new GameObject("b").AddComponent<AIBehaviors>() };
		trigger.Atirou();
		Assert.All(trigger.behaviorInimigos, ai => Assert.Equal("Seek", ai.activeState));
		trigger.behaviorInimigos[0].ChangeActiveStateByName("Idle");
		trigger.Atirou();
		Assert.Equal("Idle", trigger.behaviorInimigos[0].activeState);
	}

	/// <summary>
	/// Every listed NPC ends inactive after setActiveNaoInimigos(false).
	/// </summary>
	[Fact]
	public void J43_NpcsSwitchTogether()
	{
		var npcs = Make<GerenciadorNPC>();
		npcs.naoInimigos = new[] { new GameObject("a"), new GameObject("b") };
		npcs.setActiveNaoInimigos(false);
		Assert.DoesNotContain(npcs.naoInimigos, On);
	}

	/// <summary>
	/// Waves come every 2 s and bombs every 3 s, both counted from the same start. Wave 0 is on by
	/// 2.1 s with wave 1 still off, the bomb is on by 3.1 s, and wave 1 is on by 4.1 s.
	/// </summary>
	[Fact]
	public void J44_WavesAndBombsComeOneIntervalApart()
	{
		LevelManager level = Level();
		level.ondasDeInimigos = new[] { Obj("w0"), Obj("w1") };
		level.bombas = new[] { Obj("b0") };
		level.segundosInstOnda = 2;
		level.segundosInstBombas = 3;
		level.InstanciarOndas();
		level.InstanciarBombas();
		Run(2.1f);
		Assert.Equal(new[] { true, false }, level.ondasDeInimigos.Select(On));
		Run(1);
		Assert.True(On(level.bombas[0]));
		Run(1);
		Assert.True(On(level.ondasDeInimigos[1]));
	}

	/// <summary>
	/// Provides what the button script looks up: a store, a "Terrain" at height 1, and a "Canvas"
	/// with an inactive "semEnergiaFeedBack" child, which the script finds through the canvas.
	/// </summary>
	static gerenciadorComandosBotoes Buttons()
	{
		Store();
		new GameObject("Terrain").transform.position = new Vector3(0, 1, 0);
		var canvas = new GameObject("Canvas");
		Obj("semEnergiaFeedBack").transform.parent = canvas.transform;
		return Make<gerenciadorComandosBotoes>();
	}

	/// <summary>
	/// The scene builder runs on LoadLevel and counts its builds. After two frames the terrain has
	/// been raised from 1 to 1.21. Pause sets time scale 0 and swaps the controls for the pause
	/// menu, and a second pause undoes both. With 2 energy, restart costs one (leaving 1) and
	/// reloads "missao1", so the builder has run twice.
	/// </summary>
	[Fact]
	public void J45_PauseAndRestartWithEnergy()
	{
		int builds = 0;
		Host.Scene("missao1", () => { builds++; Buttons(); });
		Application.LoadLevel("missao1");
		Run(2 * Host.FrameTime);
		Assert.Equal(1.21f, GameObject.Find("Terrain").transform.position.y, 5);
		StoreManager store = GameObject.Find("StoreManager").GetComponent<StoreManager>();
		store.GiveEnergy(2);
		var buttons = GameObject.Find("gerenciadorComandosBotoes").GetComponent<gerenciadorComandosBotoes>();
		buttons.controles.SetActive(true);
		buttons.pause();
		Assert.Equal(0, Time.timeScale);
		Assert.True(On(buttons.menuPause) && !On(buttons.controles));
		buttons.pause();
		Assert.Equal(1, Time.timeScale);
		Assert.True(!On(buttons.menuPause) && On(buttons.controles));
		buttons.Recomecar();
		Assert.Equal(1, store.GetCurrentEnergy());
		Run(Host.FrameTime);
		Assert.Equal(2, builds);
	}

	/// <summary>
	/// With no energy, restart shows the canvas panel instead of reloading. Sair asks the
	/// application to quit. NextMission loads proximaMissao, and Menu always loads "menuArma".
	/// </summary>
	[Fact]
	public void RestartWithoutEnergyShowsThePanelAndOtherButtonsLeave()
	{
		gerenciadorComandosBotoes buttons = Buttons();
		buttons.proximaMissao = "missao2";
		Run(Host.FrameTime);
		buttons.Recomecar();
		GameObject panel = GameObject.Find("Canvas").transform.FindChild("semEnergiaFeedBack").gameObject;
		Assert.True(On(panel));
		buttons.fecharFeedBackSemEnergia();
		Assert.False(On(panel));
		buttons.Sair();
		Assert.True(Host.QuitCalled);
		buttons.NextMission();
		Run(Host.FrameTime);
		Assert.Equal("missao2", Application.loadedLevelName);
		buttons.Menu();
		Run(Host.FrameTime);
		Assert.Equal("menuArma", Application.loadedLevelName);
	}

	/// <summary>
	/// The second comecarCronometro does not speed up the count, since 1.01 s after starting from 3
	/// the text reads "2". At zero, game over, enemy shot and glass break play once each, and
	/// controls go off. The failure menu follows a second later.
	/// </summary>
	[Fact]
	public void J46_CountdownFailsAtZero()
	{
		PlayerPrefs.SetString("missaoCumprida", "false");
		var timer = Make<missãofalhadatempo2>();
		timer.tempoLimite = 3;
		timer.controles.SetActive(true);
		timer.comecarCronometro();
		timer.comecarCronometro();
		Run(1.01f);
		Assert.Equal("2", timer.tempoText.text);
		Run(2);
		Assert.Equal(new[] { timer.gameOver, timer.enemyShot, timer.glass_break }, Played(timer));
		Assert.False(On(timer.controles) || On(timer.menuFalha));
		Run(1);
		Assert.True(On(timer.menuFalha));
	}

	/// <summary>
	/// tempoBonus reaches zero while the mission is marked done and stays at "0" with no sound,
	/// even after the mark is cleared. A fail needs zero to be reached while the mission is open.
	/// tempoSoldadosRio starts counting by itself and breaks the screen after 1 s.
	/// </summary>
	[Fact]
	public void CountdownFailsOnlyAtExactlyZeroWhileTheMissionIsOpen()
	{
		PlayerPrefs.SetString("missaoCumprida", "true");
		var bonus = Make<tempoBonus>();
		bonus.tempoLimite = 1;
		bonus.comecarCronometro();
		Run(1.01f);
		PlayerPrefs.SetString("missaoCumprida", "false");
		Run(2);
		Assert.Equal("0", bonus.tempoHUD.text);
		Assert.Empty(Played(bonus));
		var river = Make<tempoSoldadosRio>();
		river.tempoLimite = 1;
		Run(1.01f);
		Assert.True(On(river.broke_screen));
		Assert.Equal(new[] { river.gameOver, river.enemyShot, river.glass_break }, Played(river));
	}

	/// <summary>
	/// With an explosion set, the first head contact destroys that head, spawns one explosion and
	/// plays its sound. A second contact adds nothing. The failure menu and game-over sound follow
	/// about a second later.
	/// </summary>
	[Fact]
	public void J47_HeadAtTheLimitExplodesThenFails()
	{
		PlayerPrefs.SetString("missaoCumprida", "false");
		var limit = Make<fimLimite2>();
		limit.temExplosao = true;
		limit.explosion = Prefab("explosion");
		Collider head = Hit(limit, "cabeca");
		Hit(limit, "cabeca");
		Run(Host.FrameTime);
		Assert.False(head.gameObject);
		Assert.Equal(1, Count("explosion(Clone)"));
		Assert.Equal(new[] { limit.explosionAudio }, Played(limit));
		Run(1);
		Assert.True(On(limit.menuFalha));
		Assert.Contains(limit.audioGameOver, Played(limit));
	}

	/// <summary>
	/// Without an explosion a head contact fails at once, but only while "missaoCumprida" is not
	/// "true". The Bope variant plays "death" and its scream once and opens the failure menu about
	/// a second later.
	/// </summary>
	[Fact]
	public void LimitWithoutExplosionFailsAtOnceAndNotOnceDone()
	{
		PlayerPrefs.SetString("missaoCumprida", "true");
		var done = Make<fimLimite2>();
		Hit(done, "cabeca");
		Assert.False(On(done.menuFalha));
		PlayerPrefs.SetString("missaoCumprida", "false");
		Hit(done, "cabeca");
		Assert.True(On(done.menuFalha));
		var bope = Make<fimLimiteBope>();
		Hit(bope, "cabeca");
		Assert.Equal("death", bope.bope.animation.played.Single());
		Assert.Equal(new[] { bope.morreu }, Played(bope));
		Run(1.01f);
		Assert.True(On(bope.menuFalha));
	}

	/// <summary>
	/// The boss reaching the helicopter is hidden. The rotor sound and the climb animation start by
	/// 2.01 s, the bomb shows by 9.51 s, and by 15.51 s the objective manager has shown a reward of
	/// "0".
	/// </summary>
	[Fact]
	public void J48_BossEscapesThenTheBombAndTheReward()
	{
		gerenciadorObjetivos manager = Camera();
		var escape = Make<bossHelicoptero>();
		var boss = new GameObject("boss");
		Hit(escape, "boss", boss.transform);
		Assert.False(On(boss));
		Run(2.01f);
		Assert.Equal(new[] { escape.somRotor }, Played(escape));
		Assert.Equal("helicopterosubindo", escape.helicoptero.animation.played.Single());
		Run(7.5f);
		Assert.True(On(escape.bomba));
		Run(6);
		Assert.Equal("0", manager.recompensaMenu.transform.FindChild("titulo").GetChild(4).GetComponent<Text>().text);
	}

	/// <summary>
	/// Each key pickup adds one to "chave", plays the key sound and removes itself within 0.35 s.
	/// cadeado2 raising the count from 3 to 4 loads nothing. The pickup that makes it 5 loads
	/// "pontosFase1".
	/// </summary>
	[Fact]
	public void J49_KeysCountAndTheFifthLoadsTheScore()
	{
		var key = Make<cadeado>();
		Hit(key, "Player");
		Assert.Equal(1, PlayerPrefs.GetInt("chave"));
		Assert.Contains(key.chaveSom, Played(key));
		Run(0.35f);
		Assert.False(key);
		PlayerPrefs.SetInt("chave", 3);
		Hit(Make<cadeado2>(), "Player");
		Run(Host.FrameTime);
		Assert.Equal("", Application.loadedLevelName);
		PlayerPrefs.SetInt("chave", 4);
		Hit(Make<cadeado>(), "Player");
		Run(Host.FrameTime);
		Assert.Equal("pontosFase1", Application.loadedLevelName);
	}

	/// <summary>
	/// A player-tagged hit switches off the spawner's "Trigger" child and turns its enemies on. The
	/// river spawner starts at 1 s with a 2 s interval and a limit of 2, so s0 and s1 come at 1 s
	/// and 3 s and s2 never does. The squad places two clones at its own position (0,0,9).
	/// InitializerManager activates its targets one frame after its holder becomes active, not at
	/// once.
	/// </summary>
	[Fact]
	public void J50_SpawnersBringEnemiesIn()
	{
		var spawner = Make<InstanciaInimigo>();
		new GameObject("Trigger").transform.parent = spawner.transform;
		spawner.tagParaTrigger = "Player";
		spawner.inimigosParaInstanciar = new[] { Obj("e0") };
		Hit(spawner, "Player");
		Assert.False(spawner.transform.FindChild("Trigger").gameObject.activeSelf);
		Assert.True(On(spawner.inimigosParaInstanciar[0]));
		var river = Make<InstanciarRio>();
		river.soldados = new[] { Obj("s0"), Obj("s1"), Obj("s2") };
		river.qtdLimite = 2; river.tempoInicial = 1; river.intervaloTempo = 2;
		var squad = Make<instanciar_soldados>();
		squad.soldados = Prefab("soldado");
		squad.qtdLimite = 2; squad.intervaloTempo = 1;
		squad.transform.position = new Vector3(0, 0, 9);
		Run(5.5f);
		Assert.Equal(new[] { true, true, false }, river.soldados.Select(On));
		Assert.Equal(2, Host.Objects.Count(o => o.name == "soldado(Clone)" && o.transform.position == new Vector3(0, 0, 9)));
		var holder = Obj("holder");
		var target = new GameObject("target");
		holder.AddComponent<InitializerManager>().gameObjects = new[] { target };
		holder.SetActive(true);
		Assert.False(On(target));
		Run(Host.FrameTime);
		Assert.True(On(target));
	}

	/// <summary>
	/// The first dialog shows within 0.1 s, and the camera plays "cameraCutScene11" by 3.1 s. The
	/// final message is up at 30.9 s but "missao1" loads only between 30.9 s and 31.1 s.
	/// pularCutScene shows loading at once.
	/// </summary>
	[Fact]
	public void J51_IntroCutsceneRunsItsTimelineToMission1()
	{
		var intro = Make<cutSceneIntro>();
		Run(0.1f);
		Assert.True(On(intro.dialogo1));
		Run(3);
		Assert.Equal("cameraCutScene11", intro.cameraPrincipal.animation.played.Last());
		Run(27.8f);
		Assert.True(On(intro.mensagemFinal));
		Assert.Equal("", Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("missao1", Application.loadedLevelName);
		var skip = Make<cutSceneIntro>();
		skip.pularCutScene();
		Assert.True(On(skip.loading));
	}

	/// <summary>
	/// The first of seven texts shows within 0.1 s. By 41.1 s the explosion camera has replaced the
	/// main one and taken the "MainCamera" tag, the bomb shows a second later, and "menuArma" loads
	/// by 43.1 s.
	/// </summary>
	[Fact]
	public void Mission20CutsceneSwitchesToTheExplosionCamera()
	{
		var scene = Make<CutsceneMissao20>();
		scene.texts = Enumerable.Range(0, 7).Select(i => Obj("text" + i)).ToArray();
		Run(0.1f);
		Assert.True(On(scene.texts[0]));
		Run(41);
		Assert.True(On(scene.cameraExplosao) && !On(scene.cameraPrincipal));
		Assert.Equal("MainCamera", scene.cameraExplosao.tag);
		Run(1);
		Assert.True(On(scene.bomba));
		Run(1);
		Assert.Equal("menuArma", Application.loadedLevelName);
	}

	/// <summary>
	/// Camera 2 and dialog 2 are up by 7.1 s, and the shots sound plays once by 11.1 s. The weapon
	/// menu loads between 17.9 s and 18.1 s.
	/// </summary>
	[Fact]
	public void FinalCutsceneEndsInTheWeaponMenuAfter18Seconds()
	{
		var scene = Make<cutsecenFinal1>();
		Run(7.1f);
		Assert.True(On(scene.camera2) && On(scene.dialogo2) && !On(scene.cameraPrincipal));
		Run(4);
		Assert.Equal(new[] { scene.tiros }, Played(scene));
		Run(6.8f);
		Assert.Equal("", Application.loadedLevelName);
		Run(0.2f);
		Assert.Equal("menuArma", Application.loadedLevelName);
	}

	/// <summary>
	/// Objective 2 opens with the save-the-hostage line, and the second AudioSource has started by
	/// 2 s. Over the next 60 s between 1 and 11 random lines play, never sounds[0]. Combat music
	/// plays only once however often it is started, and it stops once the mission is done.
	/// </summary>
	[Fact]
	public void J52_VoicesAndCombatMusic()
	{
		PlayerPrefs.SetInt("objetivo", 2);
		var voices = Make<PlaySoundOnTrigger>();
		AudioSource second = voices.gameObject.AddComponent<AudioSource>();
		voices.sounds = Enumerable.Range(0, 3).Select(i => new AudioClip { name = "line" + i }).ToArray();
		Run(Host.FrameTime);
		Assert.Equal(new[] { voices.saveTheHostageSound }, Played(voices));
		Run(2);
		Assert.True(second.isPlaying);
		Run(60);
		int lines = Played(voices).Count - 1;
		Assert.InRange(lines, 1, 11);
		Assert.DoesNotContain(voices.sounds[0], Played(voices));
		var music = Make<musicaCombate>();
		Run(Host.FrameTime);
		music.iniciarMusica();
		music.iniciarMusica();
		Assert.Single(Played(music));
		PlayerPrefs.SetString("missaoCumprida", "true");
		music.iniciarMusica();
		Assert.False(music.audio.isPlaying);
	}

	/// <summary>
	/// With fadeSpeed 0.5, one second leaves the last full-screen draw at alpha 0.5. The grass wave
	/// shader vector moves x up to at most 0.1 and y below 0 while keeping w = 1. The spinner
	/// leaves the identity rotation. The soldier plays "Take 0010" at its speed of 2.
	/// </summary>
	[Fact]
	public void J53_EffectsFadeWaveRotateAndAnimate()
	{
		var fader = Make<fade>();
		fader.fadeSpeed = 0.5f;
		Run(1);
		var drawn = Host.Drawn.Last();
		Assert.Equal(0.5f, drawn.color.a, 2);
		Assert.Equal(new Rect(0, 0, Screen.width, Screen.height), drawn.rect);
		var grass = Make<ai>();
		grass.renderer.material.SetVector("_WaveAndDistance", new Vector4(0, 0, 0, 1));
		Run(1);
		Vector4 wave = grass.renderer.material.GetVector("_WaveAndDistance");
		Assert.True(wave.x > 0 && wave.y < 0 && wave.x <= 0.1f && wave.w == 1);
		var spinner = Make<randomRotate>();
		Run(1);
		Assert.NotEqual(Quaternion.identity, spinner.transform.rotation);
		var soldier = Make<animacaoSoldadoVerde>();
		soldier.speed = 2;
		Run(Host.FrameTime);
		Assert.Equal("Take 0010", soldier.animation.played.Single());
		Assert.Equal(2, soldier.animation["Take 0010"].speed);
	}

	/// <summary>
	/// The expected values follow from clamping the stick length to 1, squaring it and turning by
	/// the 90 degree yaw, which maps local +z to world +x and local +x to world -z. Vertical 0.5
	/// gives length 0.25 along x. Horizontal 1 and vertical 1 give length √2, clamped and squared
	/// to 1, so the direction is (0.70711, 0, -0.70711).
	/// </summary>
	[Fact]
	public void J54_InputMovesTheMotorTurnedByTheRotation()
	{
		var input = Make<FPSInputController>();
		var motor = input.GetComponent<CharacterMotor>();
		input.transform.rotation = Quaternion.Euler(0, 90, 0);
		Host.SetAxis("Vertical", 0.5f);
		Host.SetButton("Jump", true);
		Run(Host.FrameTime);
		Assert.Equal(new Vector3(0.25f, 0, 0), motor.inputMoveDirection);
		Assert.True(motor.inputJump);
		Host.SetAxis("Horizontal", 1);
		Host.SetAxis("Vertical", 1);
		Run(Host.FrameTime);
		Assert.Equal(new Vector3(0.70711f, 0, -0.70711f), motor.inputMoveDirection);
	}

	/// <summary>
	/// Each of the six shot scripts is enabled alone so that its Start can be seen setting
	/// "missaoCumprida" back to "false". The flag is reset to "true" before the next script.
	/// setDano stores 4 as the damage where a script takes it, and morreuInimigo counts one kill on
	/// rayCastTest3, all without logging an error.
	/// </summary>
	[Fact]
	public void J55_ShotScriptsOpenTheMissionAndKeepDamage()
	{
		new GameObject("LevelManager").AddComponent<GerenciadorNPC>();
		var shots = new MonoBehaviour[] { Make<rayCastTest>(), Make<rayCastTest2>(), Make<rayCastTest3>(), Make<rayCastTest_antigo>(), Make<RayCastTeste_neve>(), Make<rayCastBonus>() };
		foreach (MonoBehaviour shot in shots) shot.enabled = false;
		PlayerPrefs.SetString("missaoCumprida", "true");
		foreach (MonoBehaviour shot in shots)
		{
			shot.enabled = true;
			Run(Host.FrameTime);
			Assert.Equal("false", PlayerPrefs.GetString("missaoCumprida"));
			PlayerPrefs.SetString("missaoCumprida", "true");
			shot.SendMessage("setDano", 4, SendMessageOptions.DontRequireReceiver);
		}
		Assert.Equal(4, ((rayCastTest)shots[0]).dano);
		Assert.Equal(4, ((RayCastTeste_neve)shots[4]).dano);
		shots[2].SendMessage("morreuInimigo");
		Assert.Equal(1, ((rayCastTest3)shots[2]).numeroInimigos);
		Assert.Empty(Host.Errors);
	}
}
