/*
 * When the player reaches the bomb spot, it disables its map marker, fades the screen, shows the
 * safe point and deactivates itself.
 */
using UnityEngine;

public class Trigger_BommPlace : MonoBehaviour {

	public GameObject safePoint;
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			GetComponent<MapMarker>().isActive = false;
			GameManager.instance.FadeScreen();
			safePoint.SetActive(true);
			gameObject.SetActive(false);
		}
	}
}
