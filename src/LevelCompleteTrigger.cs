/*
 * When the player enters this trigger, it plays an explosion, fades the screen, shows a scene, and
 * completes the level seven seconds later.
 */
using UnityEngine;

public class LevelCompleteTrigger : MonoBehaviour {
	public AudioClip exp;
	public GameObject expScene;
	void OnTriggerEnter(Collider other) {
		// The IsInvoking check keeps repeat entries from scheduling completion twice.
		if (other.gameObject.tag == "Player" && !IsInvoking("levelComplete")) {
			GetComponent<AudioSource>().PlayOneShot(exp);
			GameManager.instance.FadeScreen();
			expScene.SetActive(true);
			Invoke("levelComplete",7f);
		}
	}

	void levelComplete() {
		GameManager.instance.LevelComplete();
	}
}
