/*
 * Switches a menu canvas between its main menu, level selection and exit confirmation panels by
 * turning GameObjects on and off, with most handlers playing a click sound first. Start must run
 * before any handler, because it fetches the AudioSource they all use. ShowAD and ExitGame come
 * from the static import of Will_ToAndroid. Awake exposes the component through a static field.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using static Will_ToAndroid;
public class CanvasMenu : MonoBehaviour
{
    public GameObject dailMainMenu;
    public GameObject dailExit;
	public GameObject dailLevelSelection;
    public GameObject loading;
    private AudioSource audioSource;

    public AudioClip buttonSound;
    /// <summary>
    /// Assigned in Awake, so other scripts can reach it from their own Start methods.
    /// </summary>
    public static CanvasMenu instance;
    private void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        // Restores normal time so the menu runs even if the scene loads with time paused.
        Time.timeScale = 1;
        dailMainMenu.SetActive(true);
   
    }




    public void BtnPlay()
    {

        audioSource.PlayOneShot(buttonSound);
        dailMainMenu.SetActive(false);
        dailLevelSelection.SetActive(true);
        ShowAD();
    }

    public void LevelBack()
    {
        audioSource.PlayOneShot(buttonSound);
        dailLevelSelection.SetActive(false);
        dailMainMenu.SetActive(true);
        ShowAD();
    }

   

    public void BtnExit(GameObject ambulanceAnim)
    {
        audioSource.PlayOneShot(buttonSound);
        dailMainMenu.SetActive(false);
        dailExit.SetActive(true);
    }
    /// <summary>
    /// Unlike the other handlers, this one shows the ad before the click sound.
    /// </summary>
    public void BtnMainMenu()
    {
        ShowAD();
        audioSource.PlayOneShot(buttonSound);
        dailMainMenu.SetActive(true);
        dailLevelSelection.SetActive(false);
    }

    public void RateNow()
    {
        audioSource.PlayOneShot(buttonSound);
    }


    public void MoreGames()
    {
        audioSource.PlayOneShot(buttonSound);
    }

    public void BtnExitYes()
    {
        audioSource.PlayOneShot(buttonSound);
        ExitGame();
    }

    public void BtnExitNo()
    {
        audioSource.PlayOneShot(buttonSound);
        dailMainMenu.SetActive(true);
        dailExit.SetActive(false);

    }

    public void BtnSound()
    {
        audioSource.PlayOneShot(buttonSound);
    }

    /// <summary>
    /// Loads the scene named SplashScene without playing the click sound.
    /// </summary>
    public void RemoveAds()
    {
        SceneManager.LoadScene("SplashScene");
    }
}
