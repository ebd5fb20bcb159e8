/*
 * Shows the unlock text once this object's CharacterDamage hit points drop to zero or below,
 * hiding it three seconds later.
 */
using UnityEngine;

public class Give_Reward_Ak47 : MonoBehaviour
{
    public GameObject ak47_Unlock_Txt;
    bool isReward;

	// Use this for initialization
	void Start ()
    {
        ak47_Unlock_Txt.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
    {
	    if(!isReward && GetComponent<CharacterDamage>().hitPoints <= 0)
        {
            // Latches so later frames don't reshow it.
            isReward = true;
            ak47_Unlock_Txt.SetActive(true);
            Invoke("Disable_Txt", 3f);
        }
	}
    void Disable_Txt()
    {
        ak47_Unlock_Txt.SetActive(false);
    }

   
}
