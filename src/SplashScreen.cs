/*
 * Waits one second of scaled time after start, then loads the MainMenu scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class SplashScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine (LateLoad());
	}
	
	IEnumerator LateLoad () {
		yield return new WaitForSeconds(1);
		SceneManager.LoadScene ("MainMenu");
	}
}
