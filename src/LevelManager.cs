/*
 * Activates the level object that matches the stored 1-based level, or the chosen test level while
 * testing.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
	public GameObject[] Levels;
	public bool isTesting;
	public int TestLevel;

	// Use this for initialization
	void Start () {
		print (".........Levels LEngth "+Levels.Length);
		if (isTesting) {
			Preferences.Instance.Level = TestLevel;
			// In test mode the other levels keep whatever active state the scene gave them.
			Levels[TestLevel -1].SetActive(true);
		} else {
			for (int i =0; i < Levels.Length; i++) {
				if (i == Preferences.Instance.Level -1) {
					Levels[i].SetActive(true);
				} else {
					Levels[i].SetActive(false);
				}
			}
		}
	}	
}
