using UnityEngine;
using UnityEngine.UI;

public class Player_Health : MonoBehaviour {

	public Image health;
	public float totalHealth;

	// Use this for initialization
	void Start () {

		// The extra point keeps the ratio below full. For example, 100 hit points give 100/101.
		totalHealth = GetComponent<FPSPlayer>().hitPoints + 1;
	}
	
	// Update is called once per frame
	void Update () {
		health.fillAmount = GetComponent<FPSPlayer>().hitPoints / totalHealth;
	
		if (health.fillAmount <= 0 && !IsInvoking("Level_Failed")) {
			Invoke("Level_Failed",3.0f);
		}
	}
	
	void Level_Failed () {
		GameManager.instance.GameOver();
	}
}
