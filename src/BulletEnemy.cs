/*
 * Enemy bullet that stops, resets to its parent's origin and returns to ObserverController on any
 * trigger contact or on leaving every camera's view.
 */
using UnityEngine;

public class BulletEnemy : MonoBehaviour {
	public BulletEnemy ()
	{
	}
	void Start () 
	{
		
	}
	
	void OnTriggerEnter2D(Collider2D coli)
	{
		GetComponent<Rigidbody2D>().velocity = Vector2.zero;
		transform.localPosition = Vector3.zero;
		ObserverController.sever.AddBullEnemy(gameObject);
		// Only "Brick" colliders are deactivated; "Iron" and other tags just absorb the shot.
		if(coli.CompareTag("Brick"))
		{
			coli.gameObject.SetActive(false);
			SoundControll.sc.PlayOtherSound (OtherSound.Brick);
		}
	}
	/// <summary>
	/// Recycles shots that miss everything once no camera renders them.
	/// </summary>
	void OnBecameInvisible()
	{
		GetComponent<Rigidbody2D>().velocity = Vector2.zero;
		transform.localPosition = Vector3.zero;
		ObserverController.sever.AddBullEnemy(gameObject);
	}


}
