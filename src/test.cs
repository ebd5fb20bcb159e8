using UnityEngine;

public class test : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Restores normal time speed when this object starts.
        Time.timeScale = 1;
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
