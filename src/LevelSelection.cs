/*
 * Drives the level-selection buttons. It unlocks buttons up to the stored unlock value, labels
 * them with mission titles for the mode saved under ChNo, and stores the chosen level before
 * loading gun selection. Start and Unlocked_Levels share the same lock loop, while OnEnable
 * refreshes labels each time the panel is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour {
	public Button[] Levels;
	public GameObject dailLevelSelection;
	public string[] missions1;
	public string[] missions2;
	public string[] missions3;
	public string[] missions4;

	void Start () {
		// Debug builds store the button count as the unlock value, which opens every button.
		if (Debug.isDebugBuild)
			Preferences.Instance.UnlockLevel = Levels.Length;

		for (int i = 0; i < Levels.Length; i++) {
			// With <= the unlock value is an index, not a count: UnlockLevel 1 opens the buttons
			// at index 0 and 1.
			if (i <= Preferences.Instance.UnlockLevel) {
				Levels[i].transform.Find("_lock").gameObject.SetActive(false);
				Levels[i].interactable = true;
			}
			else
			{
				Levels[i].transform.Find("_lock").gameObject.SetActive(true);
				Levels[i].interactable = false;
			}
		}
	}

	/// <summary>
	/// On first activation Unity runs OnEnable before Start, so the debug unlock is not yet applied
	/// to these labels.
	/// </summary>
	void OnEnable () {
		for (int i = 0; i < Levels.Length; i++) {
			if(i <= Preferences.Instance.UnlockLevel) { 
				// ChNo picks which title array labels the button; values outside 0–3 leave the
				// text unchanged.
				if(PlayerPrefs.GetInt("ChNo") == 0)
				Levels[i].transform.Find("Text").GetComponent<Text>().text = missions1[i];
				if(PlayerPrefs.GetInt("ChNo") == 1)
					Levels[i].transform.Find("Text").GetComponent<Text>().text = missions2[i];
				if(PlayerPrefs.GetInt("ChNo") == 2)
					Levels[i].transform.Find("Text").GetComponent<Text>().text = missions3[i];
				if(PlayerPrefs.GetInt("ChNo") == 3)
					Levels[i].transform.Find("Text").GetComponent<Text>().text = missions4[i];
			}
			else
			{
				// Locked buttons always show titles from the first array, whatever mode is saved.
				Levels[i].transform.Find("_lock").gameObject.SetActive(true);
				Levels[i].interactable = false;
				Levels[i].transform.Find("Text").GetComponent<Text>().text = missions1[i];
			}
		}
	}
	
	/// <summary>
	/// levelNo comes from the button's binding and is saved before the scene load.
	/// </summary>
	public void PressLevel(int levelNo) {
		Preferences.Instance.Level = levelNo;
		SceneManager.LoadScene("Gun_Selection");
		CanvasMenu.instance.BtnSound();
	}
	
	public void Unlocked_Levels() {
		// Sets the unlock value to 10, which opens indices 0 through 10, then reapplies the lock
		// state at once.
		Preferences.Instance.UnlockLevel = 10;
		
		for (int i = 0; i < Levels.Length; i++) {
			if (i <= Preferences.Instance.UnlockLevel) {
				Levels[i].transform.Find("_lock").gameObject.SetActive(false);
				Levels[i].interactable = true;
			}
			else
			{
				Levels[i].transform.Find("_lock").gameObject.SetActive(true);
				Levels[i].interactable = false;
			}
		}
	}
}
