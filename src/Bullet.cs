/*
 * Player bullet that stops on any trigger contact, parks itself and hands itself back to
 * ObserverController, deactivating any "Brick" it hit.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {


	void Start () {
	
	}

	void OnTriggerEnter2D(Collider2D coli)
	{
		GetComponent<Rigidbody2D>().velocity = Vector2.zero;
		transform.localPosition = new Vector3(-5,-5,0);
		// Sets PlayerFire back to true on every contact.
		ObserverController.sever.PlayerFire = true;
		ObserverController.sever.AddBullPlayer(gameObject);
		if(coli.CompareTag("Brick"))
		{
			coli.gameObject.SetActive(false);
			SoundControll.sc.PlaySoundPlayer (SoundPlayer.GoundHit);
		}
	}
}
