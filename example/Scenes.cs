// The engine's part: builds what a scene would hold, as its editor would have set it up, sends Awake
// and Start, runs frames and delivers the contacts that the engine's physics would. No game rule
// here: the rules are in src/. Blank placeholders stand for sprites, clips and prefabs.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Match
{
	public UIControll ui;
	public GamePlay gamePlay;
	public PlayerController player;
	public ObserverController pools;
	public GameObject[] playerBullets, enemyBullets, bricks;
	public GameObject shovel;

	// A bullet out of its pool: one that flies.
	public GameObject Flying (GameObject[] bullets)
	{
		// Pools hold the bullets ready to fire, so one in neither list is in flight. First throws
		// when every bullet is pooled.
		return bullets.First (b => !pools.bullPlayer.Contains (b) && !pools.bullEnemy.Contains (b));
	}
}

public static class Scenes
{
	public static StartGame Menu ()
	{
		GameObject menu = Make ("Menu");
		menu.AddComponent<AudioSource> ();
		StartGame game = menu.AddComponent<StartGame> ();
		game.Next = Arrow ("Next");
		game.Pre = Arrow ("Pre");
		game.btnSound = Arrow ("SoundButton");
		game.State = Add<Text> ("State");
		game.sprNext = Asset<Sprite> ("sprNext");
		game.SoundOn = Asset<Sprite> ("SoundOn");
		game.SoundOff = Asset<Sprite> ("SoundOff");
		game.press = Asset<AudioClip> ("press");
		Begin ();
		return game;
	}

	public static Match Match ()
	{
		Match m = new Match ();
		UIControll ui = m.ui = Add<UIControll> ("UI");
		ui.txtlevel = Add<Text> ("Stage");
		ui.txtCountTank = Add<Text> ("Tanks");
		ui.txtCountLife = Add<Text> ("Lives");
		ui.panal = Make ("Panel", false);
		ui.Pause = Make ("Pause", false);
		ui.bgLocation = Add<Image> ("Background");
		ui.bgLocation.gameObject.AddComponent<RectTransform> ();
		ui.OverLogo = Add<Image> ("GameOverLogo");
		ui.PauseLogo = Add<Image> ("PauseLogo");
		ui.OverBack = Add<Button> ("OverBack", false);
		ui.OverReplay = Add<Button> ("OverReplay", false);
		ui.OverAds = Add<Button> ("OverAds", false);
		ui.PauseBack = Add<Button> ("PauseBack");
		ui.PauseContinue = Add<Button> ("PauseContinue");
		ui.PauseReset = Add<Button> ("PauseReset");

		m.gamePlay = Add<GamePlay> ("GamePlay");
		m.gamePlay.loadingTH2 = Make ("LoadingTH2", false);
		m.gamePlay.loadingTH3 = Make ("LoadingTH3", false);

		SoundControll sound = Add<SoundControll> ("Sound");
		sound.soundPlayer = Clips<SoundPlayer> ();
		sound.otherSound = Clips<OtherSound> ();

		m.pools = Add<ObserverController> ("Pools");
		m.playerBullets = Bullets<Bullet> ("BulletPlayer", 2);
		m.enemyBullets = Bullets<BulletEnemy> ("BulletEnemy", 6);
		// Every bullet starts in its pool, none flying.
		m.pools.bullPlayer.AddRange (m.playerBullets);
		m.pools.bullEnemy.AddRange (m.enemyBullets);

		GameObject blueTank = Make ("BlueTank");
		Host.Scene.Remove (blueTank); // a prefab is an asset, not part of the scene
		blueTank.AddComponent<Rigidbody2D> ();
		blueTank.AddComponent<Animator> ();
		// Taken out of the scene before Begin, so the prefab gets no Awake or Start and Tanks
		// never counts it.
		blueTank.AddComponent<BlueTank> ();
		SpawnEnemy spawn = Add<SpawnEnemy> ("Spawn");
		spawn.enemies = new [] { blueTank };
		// Three spawn points along the top, at x -6, 0 and 6, y 6.
		spawn.points = new [] { -6, 0, 6 }.Select (x => Place (Make ("SpawnPoint"), x, 6).transform).ToArray ();

		m.player = Add<PlayerController> ("Player");
		Place (m.player.gameObject, -2, -6).tag = "Player";
		m.bricks = new [] { -1, 0, 1 }.Select (x => Place (Make ("BrickProtected", tag: "Brick"), x, -5)).ToArray ();
		foreach (GameObject brick in m.bricks) {
			brick.AddComponent<SpriteRenderer> ().sprite = Asset<Sprite> ("brick");
			BrickProtected b = brick.AddComponent<BrickProtected> ();
			// The brick sprite is read back from the renderer, so the one restored after iron is
			// the one shown first.
			b.brick = brick.GetComponent<SpriteRenderer> ().sprite;
			b.iron = Asset<Sprite> ("iron");
		}
		m.shovel = Make ("Shovel", tag: "Shovel");
		Begin ();
		return m;
	}

	public static GameObject[] Tanks ()
	{
		return Host.Scene.Where (go => go.GetComponent<Enemy> () != null).ToArray ();
	}

	// A trigger contact: each side is told of the other's collider.
	public static void Touch (GameObject a, GameObject b)
	{
		a.SendMessage ("OnTriggerEnter2D", b.GetComponent<Collider2D> ());
		b.SendMessage ("OnTriggerEnter2D", a.GetComponent<Collider2D> ());
	}

	public static void Run (float seconds)
	{
		// One 0.1 s frame per tenth of a second, rounded: 2.4 s runs 24 frames.
		for (int i = 0; i < Math.Round (seconds * 10); i++)
			Host.Frame (0.1f);
	}

	// Awake to every object of the scene, then Start, as the engine does when a scene loads.
	static void Begin ()
	{
		// Copied first, so objects created during Awake or Start get neither from this call.
		GameObject[] all = Host.Scene.ToArray ();
		// Every Awake goes before any Start, so a Start may use a static that another object's
		// Awake set.
		Array.ForEach (all, go => go.SendMessage ("Awake"));
		Array.ForEach (all, go => go.SendMessage ("Start"));
	}

	static GameObject Make (string name, bool active = true, string tag = "Untagged")
	{
		GameObject go = new GameObject (name) { tag = tag };
		// Every object carries a collider so Touch always has one to hand over.
		go.AddComponent<Collider2D> ();
		go.SetActive (active);
		return go;
	}
	static T Add<T> (string name, bool active = true) where T : Component, new ()
	{
		return Make (name, active).AddComponent<T> ();
	}
	static Button Arrow (string name)
	{
		Button button = Add<Button> (name);
		button.gameObject.AddComponent<Animator> ();
		button.gameObject.AddComponent<Image> ();
		return button;
	}
	static GameObject Place (GameObject go, float x, float y)
	{
		go.transform.position = new Vector3 (x, y, 0);
		return go;
	}
	static T Asset<T> (string name) where T : UnityEngine.Object, new ()
	{
		// The name is what the stubs print, as in "Sound press", and what the tests count.
		return new T { name = name };
	}
	static AudioClip[] Clips<TEnum> () where TEnum : struct, Enum
	{
		// Enum.GetNames sorts by value, so with values 0, 1, 2 and on, clip n is named after the
		// member of value n.
		return Enum.GetNames<TEnum> ().Select (Asset<AudioClip>).ToArray ();
	}
	static GameObject[] Bullets<T> (string tag, int count) where T : Component, new ()
	{
		return Enumerable.Range (0, count).Select (i => {
			// The tag is the same as the name; the scripts tell bullets apart by it.
			GameObject bullet = Make (tag, tag: tag);
			bullet.AddComponent<Rigidbody2D> ();
			bullet.AddComponent<T> ();
			return bullet;
		}).ToArray ();
	}
}
