/*
 * Saves the chosen mode under ChNo, which level selection and mode-item scripts read, then opens
 * the level selection dialog.
 */
using UnityEngine;

public class ModeSelection : MonoBehaviour
{
    public void SelectMode(int ChNo)
    {
        PlayerPrefs.SetInt("ChNo", ChNo);
        CanvasMenu.instance.dailLevelSelection.SetActive(true);
    }

    public void BackBtn()
    {
        CanvasMenu.instance.dailMainMenu.SetActive(true);
    }
}
