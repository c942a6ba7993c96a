using UnityEngine;

public class BlueTank : Enemy {
	
	void Start () {
		InitTransform ();
		// Three player hits destroy this tank, which is worth 300 coins. The first move time is
		// random within 0 to 5 seconds.
		isDie = false;
		timeMove = Random.Range (0f, 5f);
		speed = 1;
		hitBullet = 3;
		timeAttack = 1.5f;
		CoinReceive = 300;
	}

	void OnTriggerEnter2D(Collider2D coli)
	{
		// Only BulletPlayer triggers on a live tank count as hits. Enemy shots do no damage.
		if(coli.CompareTag("BulletPlayer") && !isDie)
		{
			hitBullet --;
			
			if(hitBullet<=0)
			{
				isDie = true;
				SpawnEnemy.spawnEnemy.AllFunc(gameObject);
				SoundControll.sc.PlayOtherSound(OtherSound.EnemyDie);
				GetComponent<Animator>().Play("DestroyTank");
			}
		}
	}
	void SpawnItem()
	{
		Object.Instantiate(Resources.Load<GameObject>("300"), transform.position, Quaternion.identity);
	}
}
