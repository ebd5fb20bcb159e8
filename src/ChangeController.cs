using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ChangeController : MonoBehaviour
{
    public GameObject[] fpsControls;
    public GameObject[] rccControls;

    public GameObject truck;
    public GameObject fpsPlayer;

    public Transform fpsPos;

    public Button changeControllBtn;
    /// <summary>
    /// Assigned in Start and read by the trigger script, so it stays null until this Start has run.
    /// </summary>
    public static ChangeController instance;

    public MapCanvasController mc;
    /// <summary>
    /// Starts true to match Starter, which leaves the on-foot objects active.
    /// </summary>
    private bool isFpsControll = true;

    // Start is called before the first frame update
    void Start()
    {
        instance = this;
        Starter();
        mc.playerTransform = fpsPlayer.transform;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.I))
        {
            ChangeControll();
        }
    }

    void Starter()
    {
        foreach(GameObject g in fpsControls)
        {
            g.SetActive(true);
        }
        foreach (GameObject g in rccControls)
        {
            g.SetActive(false);
        }
    }


    public void Set_FPS_Controll()
    {
        GameManager.instance.FadeScreen();
        foreach (GameObject g in fpsControls)
        {
            g.SetActive(true);
        }
        foreach (GameObject g in rccControls)
        {
            g.SetActive(false);
        }
        // Freezes the truck while on foot and moves the on-foot player to fpsPos. It also greys
        // out the button until the trigger enables it again.
        truck.GetComponent<Rigidbody>().isKinematic = true;


        fpsPlayer.transform.position = fpsPos.position;
        changeControllBtn.interactable = false;
    }

    public void Set_RCC_Controll()
    {
        GameManager.instance.FadeScreen();
        foreach (GameObject g in rccControls)
        {
            g.SetActive(true);
        }
        foreach (GameObject g in fpsControls)
        {
            g.SetActive(false);
        }

        truck.GetComponent<Rigidbody>().isKinematic = false;
    }


    public void ChangeControll()
    {
        if(isFpsControll == true)
        {
            isFpsControll = false;
            Set_RCC_Controll();
            mc.playerTransform = truck.transform;
        }else
        {
            isFpsControll = true;
            Set_FPS_Controll();
            mc.playerTransform = fpsPlayer.transform;
        }
    }
}
