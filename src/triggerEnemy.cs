/*
 * Starts with scene1 shown. When a Flesh-tagged collider enters, it fades and swaps to scene2,
 * then five seconds later fades again and shows the mission panel.
 */
using UnityEngine;

public class triggerEnemy : MonoBehaviour {

	public Animator fadeAnim;
	public GameObject missionPanel;
	public GameObject scene1;
	public GameObject scene2;
	// Use this for initialization
	void Start () {
		scene1.SetActive(true);
		scene2.SetActive(false);
	
	}


	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Flesh") {
			fadeAnim.Play("FadeScreen");
			scene2.SetActive(true);
			scene1.SetActive(false);
			// Every Flesh entry schedules its own call five seconds later.
			Invoke("EnableObjective",5.0f);
	
		}
			

	}
	public void EnableObjective () {
		fadeAnim.Play("FadeScreen");
		missionPanel.SetActive(true);
	}
}
