/*
 * Counts enemy deaths and tells the game manager the level is complete three seconds after the
 * count reaches the current level's target.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour {
	public static int enemyDeadCount = 0;
	public int[] levelEnemyDeadTarget ;
	// Use this for initialization
	void Start () {
		enemyDeadCount = 0;
	}
	
	public void OnDieEnemy() {
		enemyDeadCount++;
		// Level is 1-based, so level 1 reads index 0; the equality test fires only on the death
		// that hits the target.
		if (enemyDeadCount == levelEnemyDeadTarget[Preferences.Instance.Level -1]) {
			Invoke("LevelCompleted",3f);
		}

	}
	
	public void LevelCompleted() {
		GameManager.instance.LevelComplete();
	}

}
