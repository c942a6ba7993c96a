// A short session played as the engine and a player would: the stage menu, then a match on the chosen
// stage until the game over, and back through the ad. The lines come from the engine stand-in.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
	static void Main ()
	{
		Say ("Stage menu, two stages cleared in earlier runs");
		PlayerPrefs.SetInt ("maxlevel", 2);
		StartGame menu = Scenes.Menu ();
		menu.PreState ();
		menu.PreState ();
		menu.PreState ();
		menu.NextState ();
		menu.NextState ();
		menu.NextState ();
		Say ("Sound off, a press, sound on");
		menu.SwitchSound ();
		menu.PreState ();
		menu.SwitchSound ();
		menu.NextState ();
		menu.Rate ();
		menu.VaoGame ();

		Say ("Match, the play_game ad first");
		Match m = Scenes.Match ();
		m.gamePlay.loadAndShowAdsTH1 ();
		Host.Frame (0.1f);
		Say ("Fire twice at a brick: one shot flies");
		m.player.Fire ();
		m.player.Fire ();
		Scenes.Touch (m.Flying (m.playerBullets), m.bricks [0]);
		Say ("The brick still stands: " + m.bricks [0].activeSelf);
		Say ("Tanks move and fire for 7 s; a shot breaks a brick");
		Scenes.Run (7);
		Scenes.Touch (m.Flying (m.enemyBullets), m.bricks [1]);
		Say ("Three hits on a blue tank");
		GameObject tank = Scenes.Tanks () [0];
		for (int i = 0; i < 3; i++) {
			m.player.Fire ();
			Scenes.Touch (m.Flying (m.playerBullets), tank);
		}
		tank.SendMessage ("SpawnItem"); // the DestroyTank animation's event
		Say ("The shovel");
		Scenes.Touch (m.player.gameObject, m.shovel);
		Say ("Bricks: " + string.Join (", ", m.bricks.Select (b => b.tag)));
		Scenes.Run (10.1f);
		Say ("10 s later, bricks: " + string.Join (", ", m.bricks.Select (b => b.tag)));
		Say ("Three enemy shots on the player");
		for (int i = 0; i < 3; i++)
			Scenes.Touch (m.Flying (m.enemyBullets), m.player.gameObject);
		Say ("Game-over buttons shown: " + m.ui.OverBack.gameObject.activeSelf);
		Scenes.Run (2.6f);
		Say ("2.5 s later, game-over buttons shown: " + m.ui.OverBack.gameObject.activeSelf);
		Say ("Back to the menu through the back_to_menu ad");
		m.gamePlay.loadAdsTH2 ();
		Host.Frame (0.1f);
		m.gamePlay.showAdsTH2 ();
		Host.Frame (0.1f);
	}

	static void Say (string line)
	{
		Console.WriteLine ("== " + line);
	}
}
