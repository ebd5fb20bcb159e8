/*
 * On enable, shows only the mode object at the saved ChNo index, so ChNo must fall within the
 * array.
 */
using UnityEngine;

public class SetModeItems : MonoBehaviour
{
    public GameObject[] modes;

    void OnEnable()
    {
        foreach (GameObject m in modes)
            m.SetActive(false);

        modes[PlayerPrefs.GetInt("ChNo")].SetActive(true);
    }

}
