/*
 * Drives a gun-selection screen where exactly one entry of guns is active at a time, tracked by
 * gun_index, and every change of index reshows that gun and refreshes its stats through
 * Set_Gun_Spec. Ownership and cash persist in PlayerPrefs: the key "gun" plus the index is set to
 * 1 once a gun is bought, and "Total_Cash" holds the balance. Button handlers cycle the index, buy
 * the shown gun or load another scene.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class Gun_Selection : MonoBehaviour {

    [Space(10, order = 0)]
    [Header("Guns", order = 1)]
    public GameObject[] guns;
    [Space(10, order = 0)]
    [Header("Guns Specification", order = 1)]
    public Text bullet;
    public Text reloadTime;
    public Text damage;
    public Text price;
    public Text total_cash;
    [Space(10, order = 0)]
    [Header("Others", order = 1)]
    public Button nextBtn;
    public GameObject noCashDialogue;

    /// <summary>
    /// Index into guns of the gun on display; Start sets it to 0, so guns must hold at least one
    /// entry.
    /// </summary>
    int gun_index;

    void Start () {
        gun_index = 0;
        Hide_All_Guns ();
        guns [gun_index].SetActive (true);
        Set_Gun_Spec ();
        Will_ToAndroid.ShowAD ();
    }
	
	void Update () {
        // Re-reads the balance every frame, so a purchase or any other change to "Total_Cash"
        // appears without an explicit refresh.
        total_cash.text = PlayerPrefs.GetInt ("Total_Cash").ToString ();
    }

    void Hide_All_Guns() {
        foreach (GameObject gun in guns) {
            gun.SetActive (false);
        }
    }

    void Set_Gun_Spec() {
        bullet.text = guns [gun_index].GetComponent<Guns_Specification> ().bullets.ToString ();
        reloadTime.text = guns [gun_index].GetComponent<Guns_Specification> ().reloadTime + " Sec";
        damage.text = guns [gun_index].GetComponent<Guns_Specification> ().damage.ToString ();
        // Index 0 counts as owned even with no saved key; Next is enabled only for owned guns, so
        // the player cannot leave this screen with a locked one.
        if (PlayerPrefs.GetInt ("gun" + gun_index) == 1 || gun_index == 0) {
            nextBtn.interactable = true;
            price.text ="已购买";
        } else {
            price.text = guns [gun_index].GetComponent<Guns_Specification> ().price.ToString ();
            nextBtn.interactable = false;
        }
    }

    public void UnLock_Gun() {
        if (PlayerPrefs.GetInt ("gun" + gun_index) != 1) {
            // Buys only when the price is at most the balance; for example, price 300 with 500
            // cash leaves 200 and marks the gun owned.
            if (guns [gun_index].GetComponent<Guns_Specification> ().price <= PlayerPrefs.GetInt ("Total_Cash")) {
                PlayerPrefs.SetInt ("Total_Cash",PlayerPrefs.GetInt ("Total_Cash") - guns [gun_index].GetComponent<Guns_Specification> ().price);
                PlayerPrefs.SetInt ("gun" + gun_index, 1); 
                price.text = "Un Locked";
                Set_Gun_Spec ();
            } else {
                noCashDialogue.SetActive (true);
            }
        }
    }

    public void noCashHide() {
        noCashDialogue.SetActive (false);
    }

    /// <summary>
    /// Any string other than the four handled here does nothing.
    /// </summary>
    public void Button_Click(string button) {

        if (button == "left") {
            // Wraps around: left from 0 goes to the last gun, and right from the last gun goes
            // back to 0.
            if (gun_index == 0)
                gun_index = guns.Length - 1;
            else
                gun_index--;
            Hide_All_Guns ();
            guns [gun_index].SetActive (true);
            Set_Gun_Spec ();
        } else if (button == "right") {
            if (gun_index == guns.Length - 1)
                gun_index = 0;
            else
                gun_index++;
            Hide_All_Guns ();
            guns [gun_index].SetActive (true);
            Set_Gun_Spec ();
        }
        else if (button == "next") {
            SceneManager.LoadScene ("Loading");
        }
        else if (button == "back") {
            SceneManager.LoadScene ("MainMenu");
        }

    }

    public void Show_Rewarded_Video()
    {
        Will_ToAndroid.ShowVideoAD();
    }
}
