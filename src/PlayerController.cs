using UnityEngine;

/// <summary>
/// The player's tank: fires up the screen, has three lives and picks up the shovel.
/// </summary>
public class PlayerController : MonoBehaviour {
	public static PlayerController pc;
	// Raised by the shovel, every BrickProtected brick turns to iron.
	public event System.Action ChangeBrick;
	public float speedBullet = 6;
	int life = 3;
	Vector3 startPosition;

	void Awake () {
		pc = this;
	}
	void Start () {
		startPosition = transform.position;
		UIControll.uiControll.ChangeLife (life);
	}
	public void Fire ()
	{
		if (!ObserverController.sever.PlayerFire)
			return;
		GameObject bullet = ObserverController.sever.GetBullPlayer ();
		if (bullet == null)
			return;
		bullet.transform.position = transform.position;
		bullet.GetComponent<Rigidbody2D> ().velocity = Vector2.up * speedBullet;
		// Cleared only after a bullet is taken, so with the pool empty the player may still fire.
		ObserverController.sever.PlayerFire = false;
		SoundControll.sc.PlaySoundPlayer (SoundPlayer.Shot);
	}
	void OnTriggerEnter2D (Collider2D coli)
	{
		if (coli.CompareTag ("Shovel"))
		{
			coli.gameObject.SetActive (false);
			SoundControll.sc.PlaySoundPlayer (SoundPlayer.item1);
			// Raised only when a brick has subscribed; the shovel is used up either way.
			if (ChangeBrick != null)
				ChangeBrick ();
		}
		else if (coli.CompareTag ("BulletEnemy"))
		{
			life --;
			SoundControll.sc.PlaySoundPlayer (SoundPlayer.Die);
			// Shown before the check, so the last hit leaves the HUD at x0.
			UIControll.uiControll.ChangeLife (life);
			if (life > 0)
			{
				transform.position = startPosition;
				SoundControll.sc.PlaySoundPlayer (SoundPlayer.Appear);
			}
			else
			{
				UIControll.uiControll.ShowGameOver ();
				gameObject.SetActive (false);
			}
		}
	}
}
