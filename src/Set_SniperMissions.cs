/*
 * On levels 3 and 6, takes away the listed guns and gives only the sniper, with 6 rounds on level
 * 3 and 8 on level 6.
 */
using UnityEngine;

public class Set_SniperMissions : MonoBehaviour {
	public GameObject[] guns;
	public GameObject sniper;
	void Start () {
		// Other levels leave weapon ownership as it is.
		if (Preferences.Instance.Level == 3 || Preferences.Instance.Level == 6) {
			foreach (GameObject gun in guns) {
				gun.GetComponent<WeaponBehavior>().haveWeapon = false;
			}
			sniper.GetComponent<WeaponBehavior>().haveWeapon = true;
			if (Preferences.Instance.Level == 3)
				sniper.GetComponent<WeaponBehavior>().bulletsLeft = 6;
			else
				sniper.GetComponent<WeaponBehavior>().bulletsLeft = 8;

		}

	}
}
