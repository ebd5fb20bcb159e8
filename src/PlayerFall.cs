/*
 * Ends the game when an object tagged Player enters this trigger.
 */
using UnityEngine;

public class PlayerFall : MonoBehaviour {

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "Player") {
			GameManager.instance.GameOver();
		}
	}
}
