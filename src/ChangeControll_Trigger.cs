/*
 * Enables the shared control-switch button while a Player-tagged collider stays inside this
 * trigger, and disables it when that collider leaves.
 */
using UnityEngine;


public class ChangeControll_Trigger : MonoBehaviour
{
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
            ChangeController.instance.changeControllBtn.interactable = true;
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
            ChangeController.instance.changeControllBtn.interactable = false;
    }
}
