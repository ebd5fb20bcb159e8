using UnityEngine;

public class Rotate_Guns : MonoBehaviour {

	public float speed;

	// Update is called once per frame
	void Update () {
		Debug.Log ("time scale : "+ Time.timeScale);
		// Scaled by deltaTime, so speed is in degrees per second around the up axis.
		transform.Rotate(Vector3.up * Time.deltaTime * speed);
	}
}
