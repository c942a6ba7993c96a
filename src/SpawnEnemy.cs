using UnityEngine;

/// <summary>
/// Brings the stage's enemy tanks in, counts them down and clears the stage on the last one.
/// </summary>
public class SpawnEnemy : MonoBehaviour {
	public static SpawnEnemy spawnEnemy;
	public GameObject[] enemies;
	public Transform[] points;
	public int countTank = 20;
	int left, toSpawn;

	void Awake () {
		spawnEnemy = this;
	}
	void Start () {
		left = toSpawn = countTank;
		UIControll.uiControll.ChangeTank (left);
		foreach (Transform point in points)
			Spawn (point);
	}
	void Spawn (Transform point)
	{
		toSpawn --;
		Object.Instantiate (enemies [Random.Range (0, enemies.Length)], point.position, Quaternion.identity);
	}
	public void AllFunc (GameObject enemy)
	{
		left --;
		UIControll.uiControll.ChangeTank (left);
		// Removed once its DestroyTank animation has played.
		Destroy (enemy, 1f);
		if (toSpawn > 0)
			Spawn (points [Random.Range (0, points.Length)]);
		else if (left <= 0)
		{
			// Unlocks the next stage; 19 is the last one, as StartGame.SwitchState tells.
			PlayerPrefs.SetInt ("maxlevel", Mathf.Clamp (PlayerPrefs.GetInt ("Map") + 1, PlayerPrefs.GetInt ("maxlevel"), 19));
			Application.LoadLevel ("StartGame");
		}
	}
}
