/*
 * Hides the no-video panel when its cancel button is pressed.
 */
using UnityEngine;

public class No_Video_Available : MonoBehaviour {

	public GameObject no_Video_Panel;
	
	public void cancel() {
		no_Video_Panel.SetActive(false);
	}
}
