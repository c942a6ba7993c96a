// Each part of the game played through its scripts, in the scenes that the example builds.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using com.obvofen.m;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Tests share static state (the scene, PlayerPrefs, the singletons, Time.timeScale), so they run
/// one at a time and the constructor resets it.
/// </summary>
public class GameTests
{
	readonly StringWriter log = new StringWriter ();

	public GameTests ()
	{
		// What the last test left due runs out, then its scene goes.
		Host.Frame (0);
		Host.Frame (0);
		Application.LoadLevel ("none");
		Time.timeScale = 1;
		// A 0 for sound means on: SwitchSound stores 1 when it mutes.
		foreach (string key in new [] { "sound", "maxlevel", "Map" })
			PlayerPrefs.SetInt (key, 0);
		// The stubs print sounds, ads and quits; Count reads them back from this log.
		Console.SetOut (log);
	}

	int Count (string line)
	{
		return log.ToString ().Split ('\n').Count (l => l.TrimEnd () == line);
	}

	static GameObject[] Living ()
	{
		// A dying tank stays in the scene until removed, so it is counted by hits left.
		return Scenes.Tanks ().Where (t => t.GetComponent<Enemy> ().hitBullet > 0).ToArray ();
	}

	static void Destroy (GameObject tank)
	{
		// Three player shots destroy a tank. A fresh tagged object stands for each, so the pool is
		// untouched.
		for (int i = 0; i < 3; i++)
			tank.SendMessage ("OnTriggerEnter2D", new GameObject ("shot") { tag = "BulletPlayer" }.AddComponent<Collider2D> ());
	}

	// Only the first tank moves, after that many seconds.
	static GameObject OnlyFirstTankMoves (float timeMove)
	{
		foreach (GameObject tank in Scenes.Tanks ())
			tank.GetComponent<Enemy> ().timeMove = 100;
		Scenes.Tanks () [0].GetComponent<Enemy> ().timeMove = timeMove;
		return Scenes.Tanks () [0];
	}

	void ClearStage (int map)
	{
		PlayerPrefs.SetInt ("Map", map);
		Scenes.Match ();
		// Asked again each pass, as new tanks come in while others die.
		while (Living ().Length > 0)
			Destroy (Living () [0]);
	}

	[Fact]
	public void Menu_OpensOnHighestUnlockedStage_AndStepsWithinIt ()
	{
		PlayerPrefs.SetInt ("maxlevel", 1);
		StartGame menu = Scenes.Menu ();
		// The menu opens one past maxlevel: 1 shows STATE 2.
		Assert.Equal ("STATE 2", menu.State.text);
		menu.NextState ();
		// Next stops at the highest unlocked stage.
		Assert.Equal ("STATE 2", menu.State.text);
		Assert.True (menu.Pre.GetComponent<Animator> ().enabled);
		menu.PreState ();
		menu.PreState ();
		Assert.Equal ("STATE 1", menu.State.text);
		Assert.False (menu.Pre.GetComponent<Animator> ().enabled);
		Assert.Equal (menu.sprNext, menu.Pre.GetComponent<Image> ().sprite);
	}

	[Fact]
	public void StartButton_StoresStage_AndLoadsGamePlay ()
	{
		PlayerPrefs.SetInt ("maxlevel", 4);
		StartGame menu = Scenes.Menu ();
		menu.PreState ();
		menu.VaoGame ();
		// STATE 5 stepped back to STATE 4 stores Map 3: Map counts from 0.
		Assert.Equal (3, PlayerPrefs.GetInt ("Map"));
		Assert.Equal ("GamePlay", Application.loadedLevelName);
		// The loaded level destroyed the menu, and a destroyed object compares equal to null.
		Assert.True (menu == null);
	}

	[Fact]
	public void SoundButton_SilencesClicksMusicAndGameSounds_AndTurnsThemBackOn ()
	{
		StartGame menu = Scenes.Menu ();
		menu.SwitchSound ();
		Assert.Equal (1, PlayerPrefs.GetInt ("sound"));
		Assert.Equal (menu.SoundOff, menu.btnSound.GetComponent<Image> ().sprite);
		Assert.False (menu.GetComponent<AudioSource> ().enabled);
		menu.NextState ();
		Assert.Equal (1, Count ("Sound press"));

		Application.LoadLevel ("GamePlay");
		Match m = Scenes.Match ();
		m.player.Fire ();
		Scenes.Touch (m.Flying (m.playerBullets), m.bricks [0]);
		Assert.False (m.bricks [0].activeSelf);
		Assert.Equal (0, Count ("Sound GoundHit") + Count ("Sound Shot"));

		Application.LoadLevel ("StartGame");
		menu = Scenes.Menu ();
		Assert.False (menu.GetComponent<AudioSource> ().enabled);
		menu.SwitchSound ();
		Assert.Equal (0, PlayerPrefs.GetInt ("sound"));
		Assert.Equal (menu.SoundOn, menu.btnSound.GetComponent<Image> ().sprite);
		Assert.True (menu.GetComponent<AudioSource> ().enabled);
	}

	[Fact]
	public void Rate_OpensTheStorePage ()
	{
		Scenes.Menu ().Rate ();
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=", log.ToString ());
	}

	[Fact]
	public void BackKey_QuitsTheMenu_AndLeavesTheMatch ()
	{
		Scenes.Menu ();
		Host.Frame (0.1f, KeyCode.Escape);
		Assert.Equal (1, Count ("Quit"));

		Application.LoadLevel ("GamePlay");
		Scenes.Match ();
		Host.Frame (0.1f);
		Assert.Equal ("GamePlay", Application.loadedLevelName);
		Host.Frame (0.1f, KeyCode.Escape);
		Assert.Equal ("StartGame", Application.loadedLevelName);

		new GameObject ("GamePlay").AddComponent<GamePlay> ().gameObject.SendMessage ("Start");
		Time.timeScale = 0;
		Host.Frame (0.1f, KeyCode.Escape);
		Assert.Equal ("demo", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void Sdk_StartsOncePerRun ()
	{
		// countPlay is static and outlives scene loads, so it is zeroed for a count from this test
		// alone.
		typeof (StartGame).GetField ("countPlay", BindingFlags.Static | BindingFlags.NonPublic).SetValue (null, 0);
		Scenes.Menu ();
		Application.LoadLevel ("StartGame");
		Scenes.Menu ();
		Assert.Equal (1, Count ("SDK start tankbattle"));
		Assert.Equal (1, Count ("Advertisement.Initialize YOUR_UNITY_ADS_GAME_ID"));
	}

	[Fact]
	public void Ads_PlayStartAndBackToMenu_ShowWhenLoaded_ElseStraightToMenu ()
	{
		Match m = Scenes.Match ();
		m.gamePlay.loadAndShowAdsTH1 ();
		Assert.Equal (1, Count ("Ad play_game shown and closed"));
		Assert.Equal (0, Count ("showTest HandleAdDismissed event received with param = play_game"));
		// The dismissed event comes a frame after the show, not during it.
		Host.Frame (0.1f);
		Assert.Equal (1, Count ("showTest HandleAdDismissed event received with param = play_game"));

		m.gamePlay.loadAdsTH2 ();
		Assert.True (m.gamePlay.loadingTH2.activeSelf);
		Host.Frame (0.1f);
		Assert.False (m.gamePlay.loadingTH2.activeSelf);
		Assert.Equal (1, Count ("showTest HandleAdLoaded event received with param = back_to_menu"));
		m.gamePlay.showAdsTH2 ();
		Assert.Equal (1, Count ("Ad back_to_menu shown and closed"));
		Assert.Equal ("none", Application.loadedLevelName);
		Host.Frame (0.1f);
		// demo loads a frame after the ad closes.
		Assert.Equal ("demo", Application.loadedLevelName);

		Application.LoadLevel ("GamePlay");
		Scenes.Match ().gamePlay.showAdsTH2 ();
		// With no ad loaded, the show goes straight to demo and shows nothing.
		Assert.Equal ("demo", Application.loadedLevelName);
		Assert.Equal (1, Count ("Ad back_to_menu shown and closed"));
	}

	[Fact]
	public void Ads_GameOver_WithoutLoadOrOnFailedLoad_ShowsPopupAndLoadsAgain ()
	{
		Match m = Scenes.Match ();
		IAds.failLoads = true;
		try {
			m.gamePlay.showAdsTH3 ();
			Assert.Equal (1, Count ("showTest Show popup Game Over"));
			Host.Frame (0.1f);
			Assert.Equal (2, Count ("showTest Show popup Game Over"));
			Assert.Equal (1, Count ("showTest HandleAdFailed event received with param = game_over"));
		} finally {
			// Reset in finally so later loads succeed even when an assertion fails.
			IAds.failLoads = false;
		}
		// The load asked while failing fails too; the one after it loads.
		Host.Frame (0.1f);
		Host.Frame (0.1f);
		Assert.Equal (1, Count ("showTest HandleAdLoaded event received with param = game_over"));
		m.gamePlay.showAdsTH3 ();
		Assert.Equal (1, Count ("Ad game_over shown and closed"));
		Assert.Equal (3, Count ("showTest Show popup Game Over"));
		Host.Frame (0.1f);
		Assert.Equal (4, Count ("showTest Show popup Game Over"));
	}

	[Fact]
	public void Hud_ShowsStageTanksAndLives ()
	{
		PlayerPrefs.SetInt ("Map", 2);
		Match m = Scenes.Match ();
		Assert.Equal ("3", m.ui.txtlevel.text);
		Assert.Equal ("x20", m.ui.txtCountTank.text);
		Assert.Equal ("x3", m.ui.txtCountLife.text);
	}

	[Fact]
	public void Pause_StopsTime_AndEveryWayOutSetsItBack ()
	{
		Match m = Scenes.Match ();
		m.ui.ShowPause ();
		Assert.Equal (0, Time.timeScale);
		Assert.True (m.ui.Pause.activeSelf);
		m.ui.Continue ();
		Assert.Equal (1, Time.timeScale);
		Assert.False (m.ui.panal.activeSelf);

		m.ui.ShowPause ();
		m.ui.ResetGamePlay ();
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("GamePlay", Application.loadedLevelName);

		Scenes.Match ().ui.ShowPause ();
		UIControll.uiControll.BackToMenu ();
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("StartGame", Application.loadedLevelName);

		Scenes.Match ().ui.ShowPause ();
		Host.Frame (0.1f, KeyCode.Escape);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void GameOver_MovesTheLogo_AndShowsItsButtons2_5sLater ()
	{
		Match m = Scenes.Match ();
		m.ui.ShowGameOver ();
		Assert.True (m.ui.panal.activeSelf);
		Assert.Equal (1.2f, m.ui.OverLogo.transform.position.y);
		// The buttons appear 2.5 s in: still off at 2.4 s, on at 2.6 s.
		Scenes.Run (2.4f);
		Assert.False (m.ui.OverBack.gameObject.activeSelf);
		Scenes.Run (0.2f);
		Assert.All (new [] { m.ui.OverBack, m.ui.OverReplay, m.ui.OverAds }, b => Assert.True (b.gameObject.activeSelf));
	}

	[Fact]
	public void PlayerFire_OneShotAtATime_BackInThePoolOnAHit ()
	{
		Match m = Scenes.Match ();
		m.player.Fire ();
		m.player.Fire ();
		// The second shot is refused while the first flies, leaving one of the two bullets pooled.
		Assert.Single (m.pools.bullPlayer);
		GameObject shot = m.Flying (m.playerBullets);
		Assert.Equal (new Vector2 (0, 6), shot.GetComponent<Rigidbody2D> ().velocity);

		Scenes.Touch (shot, m.bricks [0]);
		Assert.False (m.bricks [0].activeSelf);
		Assert.Equal (1, Count ("Sound GoundHit"));
		Assert.Equal (2, m.pools.bullPlayer.Count);
		Assert.Equal (Vector2.zero, shot.GetComponent<Rigidbody2D> ().velocity);
		m.player.Fire ();
		Assert.Single (m.pools.bullPlayer);

		// No bullet free: no shot, and the player may still fire.
		Scenes.Touch (m.Flying (m.playerBullets), m.shovel);
		// With the pool empty there is no bullet to fire; the two shots counted are the earlier
		// ones.
		m.pools.bullPlayer.Clear ();
		m.player.Fire ();
		Assert.True (m.pools.PlayerFire);
		Assert.Equal (2, Count ("Sound Shot"));
	}

	[Fact]
	public void EnemyFire_EveryTimeAttack_BackInThePoolOnceOnAHitOrOffScreen ()
	{
		Match m = Scenes.Match ();
		OnlyFirstTankMoves (0);
		// After 1.7 s, one of the six enemy bullets is out.
		Scenes.Run (1.7f);
		Assert.Equal (5, m.pools.bullEnemy.Count);
		GameObject shot = m.Flying (m.enemyBullets);
		Assert.Equal (new Vector2 (0, -5), shot.GetComponent<Rigidbody2D> ().velocity);

		Scenes.Touch (shot, m.bricks [0]);
		Assert.Equal (6, m.pools.bullEnemy.Count);
		Assert.False (m.bricks [0].activeSelf);
		Assert.Equal (1, Count ("Sound Brick"));

		Scenes.Run (1.5f);
		Assert.Equal (5, m.pools.bullEnemy.Count);
		m.Flying (m.enemyBullets).SendMessage ("OnBecameInvisible");
		Assert.Equal (6, m.pools.bullEnemy.Count);

		// An empty pool means no shot; the two counted came before.
		m.pools.bullEnemy.Clear ();
		Scenes.Run (1.5f);
		Assert.Equal (2, Count ("Sound EnemyShot"));
	}

	[Fact]
	public void BlueTank_WaitsMovesTurns_AndThreeHitsDestroyIt ()
	{
		Match m = Scenes.Match ();
		GameObject tank = OnlyFirstTankMoves (1);
		Rigidbody2D body = tank.GetComponent<Rigidbody2D> ();
		Scenes.Run (0.9f);
		Assert.Equal (Vector2.zero, body.velocity);
		// Moves once timeMove of 1 s has passed: still at 0.9 s, moving down at 1.1 s.
		Scenes.Run (0.2f);
		Assert.Equal (new Vector2 (0, -1), body.velocity);
		tank.SendMessage ("OnCollisionEnter2D", new Collision2D ());
		Assert.Equal (new Vector2 (-1, 0), body.velocity);

		Scenes.Run (1.1f);
		for (int i = 0; i < 3; i++) {
			// The count drops only on the third hit.
			Assert.Equal ("x20", m.ui.txtCountTank.text);
			m.player.Fire ();
			Scenes.Touch (m.Flying (m.playerBullets), tank);
		}
		// A shot on the dying tank counts no more.
		m.player.Fire ();
		Scenes.Touch (m.Flying (m.playerBullets), tank);
		Assert.Equal ("x19", m.ui.txtCountTank.text);
		Assert.Equal (1, Count ("Sound EnemyDie"));
		Assert.Equal (1, Count ("BlueTank(Clone) plays DestroyTank"));
		Scenes.Run (0.5f);
		Assert.Equal (Vector2.zero, body.velocity);
		Assert.Equal (0, Count ("Sound EnemyShot"));

		tank.SendMessage ("SpawnItem");
		Assert.Contains (Host.Scene, go => go.name == "300(Clone)");
		Scenes.Run (0.6f);
		Assert.True (tank == null);
	}

	[Fact]
	public void Waves_BringTanksInUntilTwenty_AndTheLastUnlocksTheNextStage ()
	{
		PlayerPrefs.SetInt ("Map", 2);
		Match m = Scenes.Match ();
		Assert.Equal (3, Living ().Length);
		for (int left = 19; left >= 0; left--) {
			Destroy (Living () [0]);
			Assert.Equal ("x" + left, m.ui.txtCountTank.text);
			// At most three tanks are on the field; a new one comes in for each killed until
			// twenty are spent.
			Assert.Equal (Math.Min (3, left), Living ().Length);
		}
		// Clearing Map 2 unlocks 3, and the menu then opens on STATE 4.
		Assert.Equal (3, PlayerPrefs.GetInt ("maxlevel"));
		Assert.Equal ("StartGame", Application.loadedLevelName);
		Assert.Equal ("STATE 4", Scenes.Menu ().State.text);
	}

	[Fact]
	public void StageClear_KeepsAHigherMaxlevel_AndStopsAtTheLastStage ()
	{
		PlayerPrefs.SetInt ("maxlevel", 5);
		ClearStage (0);
		Assert.Equal (5, PlayerPrefs.GetInt ("maxlevel"));
		ClearStage (19);
		Assert.Equal (19, PlayerPrefs.GetInt ("maxlevel"));
		StartGame menu = Scenes.Menu ();
		Assert.Equal ("STATE 20", menu.State.text);
		// Map 19 is the last stage: STATE 20, and Next is off.
		Assert.False (menu.Next.GetComponent<Animator> ().enabled);
		Assert.Equal (menu.sprNext, menu.Next.GetComponent<Image> ().sprite);
	}

	[Fact]
	public void PlayerHit_CostsALife_Respawns_AndTheLastEndsTheMatch ()
	{
		Match m = Scenes.Match ();
		Vector3 start = m.player.transform.position;
		m.player.transform.position = new Vector3 (5, 5, 0);
		Scenes.Touch (m.pools.GetBullEnemy (), m.player.gameObject);
		Assert.Equal ("x2", m.ui.txtCountLife.text);
		Assert.Equal (start, m.player.transform.position);
		Assert.Equal (1, Count ("Sound Appear"));
		Assert.Equal (6, m.pools.bullEnemy.Count);

		Scenes.Touch (m.pools.GetBullEnemy (), m.player.gameObject);
		// The game-over panel waits for the last life.
		Assert.False (m.ui.panal.activeSelf);
		Scenes.Touch (m.pools.GetBullEnemy (), m.player.gameObject);
		Assert.Equal ("x0", m.ui.txtCountLife.text);
		Assert.Equal (3, Count ("Sound Die"));
		Assert.Equal (2, Count ("Sound Appear"));
		Assert.False (m.player.gameObject.activeSelf);
		Assert.True (m.ui.panal.activeSelf);
	}

	[Fact]
	public void Shovel_TurnsTheBaseToIronFor10s_OnceTheBricksHaveSubscribed ()
	{
		Match m = Scenes.Match ();
		Scenes.Touch (m.player.gameObject, m.shovel);
		Assert.False (m.shovel.activeSelf);
		Assert.Equal (1, Count ("Sound item1"));
		// Before the bricks subscribe, the shovel is used up and changes nothing; by 2.1 s they
		// have.
		Assert.All (m.bricks, b => Assert.Equal ("Brick", b.tag));

		Scenes.Run (2.1f);
		// Touch sends the message even though the shovel is inactive.
		Scenes.Touch (m.player.gameObject, m.shovel);
		Assert.All (m.bricks, b => Assert.Equal ("Iron", b.tag));
		Assert.All (m.bricks, b => Assert.Equal ("iron", b.GetComponent<SpriteRenderer> ().sprite.name));
		Scenes.Run (9.8f);
		Assert.All (m.bricks, b => Assert.Equal ("Iron", b.tag));
		// Iron lasts 10 s: still iron at 9.8 s, brick again by 10.1 s.
		Scenes.Run (0.3f);
		Assert.All (m.bricks, b => Assert.Equal ("Brick", b.tag));
		Assert.All (m.bricks, b => Assert.Equal ("brick", b.GetComponent<SpriteRenderer> ().sprite.name));
	}
}
