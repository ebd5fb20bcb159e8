/*
 * Keeps the bomb placers and mission panel hidden until a death report arrives with at least four
 * counted enemies, then fades the screen and shows them.
 */
using UnityEngine;

public class Place_Bomb : MonoBehaviour {
	public GameObject[] bombPlacerObjects;
	public GameObject missionPanel;

	void Start () {
		foreach (GameObject b in bombPlacerObjects) {
			b.SetActive(false);
		}

		missionPanel.SetActive(false);
	
	}
	
	public void OnDieLastEnemy() {
		// Because the test uses >=, every later report also fades the screen and reactivates them
		// again.
		if (LevelComplete.enemyDeadCount >= 4) {
			GameManager.instance.FadeScreen();
			foreach (GameObject b in bombPlacerObjects) {
				b.SetActive(true);
			}

			missionPanel.SetActive(true);
		
		}
		
	}

	public void hideMissionPanel () {
		missionPanel.SetActive(false);
	}


}
