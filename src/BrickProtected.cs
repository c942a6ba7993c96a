/*
 * Turns this brick into iron for ten seconds whenever the player controller raises ChangeBrick,
 * then back into brick.
 */
using UnityEngine;

public class BrickProtected : MonoBehaviour {
	public Sprite iron;
	public Sprite brick;
	
	void Start () {
		// Subscription is deferred two seconds after Start rather than done at once.
		Invoke ("init", 2f);
	}
	void init()
	{
		PlayerController.pc.ChangeBrick += IronBrick;
	}
	void IronBrick()
	{
		GetComponent<SpriteRenderer> ().sprite = iron;
		// Bullet and BulletEnemy only deactivate colliders tagged "Brick", so the retagged brick
		// survives their hits.
		gameObject.tag = "Iron";
		Invoke ("OldBrick", 10f);
	}
	void OldBrick()
	{
		GetComponent<SpriteRenderer> ().sprite = brick;
		gameObject.tag = "Brick";
	}
}
