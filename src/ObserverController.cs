using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds the scene's bullet pools, the player's and the enemies', and whether the player may fire.
/// </summary>
public class ObserverController : MonoBehaviour {
	public static ObserverController sever;
	// True when the match starts, false while the player's shot flies.
	public bool PlayerFire = true;
	public List<GameObject> bullPlayer = new List<GameObject> (), bullEnemy = new List<GameObject> ();

	void Awake () {
		sever = this;
	}
	public void AddBullPlayer (GameObject bullet)
	{
		bullPlayer.Add (bullet);
	}
	public void AddBullEnemy (GameObject bullet)
	{
		bullEnemy.Add (bullet);
	}
	public GameObject GetBullPlayer ()
	{
		return Take (bullPlayer);
	}
	public GameObject GetBullEnemy ()
	{
		return Take (bullEnemy);
	}
	// Hands out a free bullet and takes it from the pool, or null when none is free.
	GameObject Take (List<GameObject> pool)
	{
		if (pool.Count == 0)
			return null;
		GameObject bullet = pool [pool.Count - 1];
		pool.RemoveAt (pool.Count - 1);
		return bullet;
	}
}
