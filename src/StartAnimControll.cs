/*
 * Restores normal time scale on start; the play button loads the Loading scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartAnimControll : MonoBehaviour {

    void Start()
    {
        Time.timeScale = 1;
    }
    public void playBtn()
    {
        SceneManager.LoadScene("Loading");
    }
}
