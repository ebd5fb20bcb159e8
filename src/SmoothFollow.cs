/*
 * Follow camera. Half a second after start it targets the object tagged Player. Each LateUpdate
 * then eases its yaw and height toward the target's, places itself distance behind the target and
 * looks at it.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour {
	
	public Transform target;
	public float distance = 10f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	public LayerMask lineOfSightMask = 0;
	
    void Start() {
		// An object tagged Player must exist by the time this delayed call runs.
		Invoke("SetTarget",0.5f);
	}

	void SetTarget() {
		SetTarget(GameObject.FindWithTag("Player").transform);
	}

	public void SetTarget(Transform tar) {
		target = tar;
	}
	 
	void LateUpdate() {
		// With no target, the camera stays where it is.
		if(!target) {
			return;
		}
 
 
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
 
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
 
		// Damping times deltaTime is the lerp fraction: at 60 fps with rotationDamping 3, each
		// frame closes about 5% of the angle gap, and LerpAngle takes the shorter way around 360.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle,wantedRotationAngle,rotationDamping*Time.deltaTime);
 
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
  
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
 
		transform.position = target.position;
		// Steps back along the eased yaw, so the camera trails behind the target on the horizontal
		// plane before its height is set.
		transform.position -= currentRotation * Vector3.forward * distance;
 
		// Only height is smoothed; x and z follow the target directly each frame.
		transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
 
		transform.LookAt(target);
	}
	 
	/// <summary>
	/// Casts from target along direction, up to distance, against the mask layers, and returns the
	/// hit distance or distance when nothing is hit.
	/// </summary>
	float AdjustLineOfSight( Vector3 target, Vector3 direction ) {
		RaycastHit hit;
		if( Physics.Raycast(target, direction, out hit, distance, lineOfSightMask.value) ) {
			return hit.distance;
		}
		return distance;
	}
}
