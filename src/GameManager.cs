/*
 * Runs one level's session flow and UI. Start shows the wait and mission panels and schedules them
 * to close, while Update counts down an optional timer that ends in GameOver at zero. Damage, the
 * timer and level completion all funnel into GameOver or LevelComplete, which share the isFinished
 * flag so only the first ending takes effect. Each ending shows its dialog, shows an ad, and
 * freezes time two seconds later. The button handlers pause, resume, replay or load other scenes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public GameObject dailPause;
    public GameObject dailGamePlay;
    public GameObject dailGameOver;
    public GameObject dialLevelComplete;
    public GameObject pnWait;
    public GameObject pnWait2;

    public GameObject pnSetting;

    public GameObject nextBtn;
    public GameObject hrnBtn;
    public GameObject sirenBtn;

    public RectTransform msnPanel;
    public Text gameMsgs;
    Vector2 orgPos;
    Vector2 newPos = new Vector2(0, 1500);

    Image playerHealth;
    float currentHealth;
    float totalHealth;

    string lastMSg;

    public AudioClip btnSound;
    AudioSource _audiosrc;

    public Text m_text;
    public float m_leftTime;
    int Minutes;
    int Seconds;
    bool isFinished;

    /// <summary>
    /// Set in Awake, so it points at the most recently awakened manager.
    /// </summary>
    public static GameManager instance;
    /// <summary>
    /// Set by LevelComplete so that Update stops the countdown once the level is won.
    /// </summary>
    bool isLC;
    void Awake()
    {
        instance = this;

    }
    void Start()
    {
        pnWait2.SetActive(true);
        Time.timeScale = 1;

        dailGamePlay.SetActive(true);

        currentHealth = 1;
        totalHealth = 1;

        isFinished = false;

        // For levels up to 20 the timer keeps its inspector value; if that is zero, Update never
        // counts down.
        if (Preferences.Instance.Level > 20)
        {
            m_leftTime = 120f;
        }

        // The panel is shown for 7 seconds, while the wait panel closes after 5.
        orgPos = msnPanel.transform.position;
        msnPanel.gameObject.SetActive(true);
        StartCoroutine(HideMsnBrfLate());


        Invoke("WaitOver", 5f);
    }

    IEnumerator HideMsnBrfLate()
    {
        // This uses scaled time, so while paused with timeScale 0 the panel stays open.
        yield return new WaitForSeconds(7);
        msnPanel.gameObject.SetActive(false);
    }

    public void ShowMsnBriefing()
    {
        gameMsgs.text = string.Empty;
        gameMsgs.text = lastMSg;
        msnPanel.gameObject.SetActive(true);

        StartCoroutine(HideMsnBrfLate());

    }

    void WaitOver()
    {
        pnWait2.SetActive(false);
        FadeScreen();
    }
    public void HideMsnBriefingNow()
    {
        msnPanel.gameObject.SetActive(false);
    }


    #region New code
    public void BtnPause()
    {
        Time.timeScale = 0;

        dailPause.SetActive(true);
        dailGamePlay.SetActive(false);

        Will_ToAndroid.ShowVideoAD();
    }
    public void BtnResume()
    {
        Time.timeScale = 1;

        dailGamePlay.SetActive(true);
        dailPause.SetActive(false);
    }

    public void NextBtn()
    {
        dialLevelComplete.SetActive(false);
        FadeScreen();
        Preferences.Instance.Level++;
        // Example: finishing level 5 makes Level 6 and UnlockLevel at least 5.
        Preferences.Instance.UnlockLevel = Mathf.Max(Preferences.Instance.UnlockLevel, Preferences.Instance.Level - 1);
        SceneManager.LoadScene("Loading");

    }
    public void BtnMainMenu()
    {
        FadeScreen();
        SceneManager.LoadScene("MainMenu");

        Will_ToAndroid.ShowAD();
    }

    public void GameOver()
    {
        if (!isFinished)
        {
            isFinished = true;
            print("Game Over");
            FadeScreen();

            dailGamePlay.SetActive(false);
            dailGameOver.SetActive(true);

            StartCoroutine(WaitGameOver());
        }
    }

    IEnumerator WaitGameOver()
    {
        // The ad runs a frame later, and timeScale is set to 0 only after the 2 second wait,
        // because a zero timeScale would stall that wait.
        yield return new WaitForSeconds(0);
        Will_ToAndroid.ShowAD();

        yield return new WaitForSeconds(2);
        Time.timeScale = 0;
    }

    public void BtnReplay()
    {
        SceneManager.LoadScene("Loading");
    }
    public void LevelComplete()
    {

        if (!isFinished)
        {

            isFinished = true;
            FadeScreen();

            dailGamePlay.SetActive(false);
            dialLevelComplete.SetActive(true);
            isLC = true;
            if (Preferences.Instance.Level == 1)
                PlayerPrefs.SetInt("gun1", 1);

            // The reward grows with the level, for example level 3 adds 100 + 3 × 70 = 310.
            PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("Total_Cash") + (100 + (Preferences.Instance.Level * 70)));


            // Level 38 hides Next so that no further level is offered.
            if (Preferences.Instance.Level == 38)
            {
                nextBtn.SetActive(false);
            }

            StartCoroutine(WaitLevelComplete());
        }
    }

    IEnumerator WaitLevelComplete()
    {
        yield return new WaitForSeconds(0);
        Will_ToAndroid.ShowAD();

        yield return new WaitForSeconds(2);
        Time.timeScale = 0;
    }

    public void BtnMoreGames()
    {

    }
    public void BtnRateGame()
    {

    }

    public void DamagingCar(float damage)
    {
        // Health starts at 1, so damage values are fractions of full health, and a total of 1 or
        // more ends the game.
        currentHealth = currentHealth - damage;

        if (currentHealth <= 0)
        {
            GameOver();
            return;
        }
    }

    public void KilledPerson()
    {
        lastMSg = "Oh no.. You hit a person";
        ShowMsnBriefing();
    }

    #endregion New code

    void Update()
    {
        // With timeScale 0, deltaTime is 0, so pausing also freezes the countdown.
        if (m_leftTime > 0 && !isLC)
        {
            m_leftTime -= Time.deltaTime;
            Minutes = GetLeftMinutes();
            Seconds = GetLeftSeconds();

            if (m_leftTime > 0)
            {
                // Example: 75.4 seconds left gives 1 minute and 15 seconds, shown as "1:15".
                m_text.text = Minutes + ":" + Seconds.ToString("00");
            }

            else
            {
                // After this m_leftTime is no longer positive, so Update stops counting, and
                // isFinished blocks a repeat ending anyway.
                GameOver();
            }
        }
    }

    int GetLeftMinutes()
    {
        return Mathf.FloorToInt(m_leftTime / 60f);
    }

    int GetLeftSeconds()
    {
        return Mathf.FloorToInt(m_leftTime % 60f);
    }

    public void FadeScreen()
    {
        //-----------Load Up Animations ----
        pnWait.GetComponent<Animator>().Play("FadeScreen");
    }
}
