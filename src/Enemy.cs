using UnityEngine;

/// <summary>
/// An enemy tank: stands still until its first move time, then drives along its facing and fires
/// every timeAttack seconds. Once destroyed it stops for good.
/// </summary>
public class Enemy : MonoBehaviour {
	public bool isDie;
	public float timeMove, speed, timeAttack;
	public int hitBullet, CoinReceive;
	public float speedBullet = 5;
	Rigidbody2D body;
	Action facing;
	float timeFire;

	// Indexed by Action, which runs clockwise from left.
	static readonly Vector2[] ways = { Vector2.left, Vector2.up, Vector2.right, Vector2.down };

	protected void InitTransform ()
	{
		body = GetComponent<Rigidbody2D> ();
		// Enemy tanks enter from the top.
		facing = Action.down;
	}
	void Update () {
		timeMove -= Time.deltaTime;
		// Destroyed, or waiting for its first move.
		if (isDie || timeMove > 0)
		{
			body.velocity = Vector2.zero;
			return;
		}
		body.velocity = ways [(int)facing] * speed;
		timeFire += Time.deltaTime;
		if (timeFire >= timeAttack)
		{
			timeFire = 0;
			Attack ();
		}
	}
	void Attack ()
	{
		GameObject bullet = ObserverController.sever.GetBullEnemy ();
		if (bullet == null)
			return;
		bullet.transform.position = transform.position;
		bullet.GetComponent<Rigidbody2D> ().velocity = ways [(int)facing] * speedBullet;
		SoundControll.sc.PlayOtherSound (OtherSound.EnemyShot);
	}
	void OnCollisionEnter2D (Collision2D coll)
	{
		// Blocked: turn ninety degrees right and drive on.
		facing = (Action)(((int)facing + 1) % 4);
		if (!isDie)
			body.velocity = ways [(int)facing] * speed;
	}
}
