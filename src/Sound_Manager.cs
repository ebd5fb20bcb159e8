/*
 * Global sound player that plays a clip one-shot only while its AudioSource is silent, so
 * overlapping requests are dropped.
 */
using UnityEngine;

public class Sound_Manager : MonoBehaviour {

	public AudioClip explossion;
	public AudioClip shoot;
	public AudioClip enemyDeath;
	public static Sound_Manager instance;
	// Use this for initialization
	void Start () {
		// Assigned in Start, so scripts that read it in their Awake find it not yet set.
		instance = this;
	}
	
	public void Play_Sound(AudioClip aud) {
		if (!GetComponent<AudioSource>().isPlaying) {
			GetComponent<AudioSource>().PlayOneShot(aud);
		}
	}
}
