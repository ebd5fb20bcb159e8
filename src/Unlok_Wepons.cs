/*
 * In Awake, grants each weapon whose PlayerPrefs key "gun" plus index equals 1.
 */
using UnityEngine;

public class Unlok_Wepons : MonoBehaviour {
	public GameObject[] wapons;

	void Awake () {
		for (int i = 0; i < wapons.Length; i++) {
			Debug.Log ("gun "+i +" : " +PlayerPrefs.GetInt("gun"+i));
			// Nothing is revoked; any other value leaves haveWeapon as the prefab set it.
			if (PlayerPrefs.GetInt("gun"+i) == 1) {
				wapons[i].GetComponent<WeaponBehavior>().haveWeapon = true;
			}
		}
	}
}
