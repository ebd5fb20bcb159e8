/*
 * Scene singleton that holds the configured mission. Start applies per-mission setup, such as
 * night lighting for Mission3, and MissionDone logs completion for missions 1 and 2.
 */
using UnityEngine;

public class MissionAI : MonoBehaviour {
	public static MissionAI instance;
	public GameObject ootiCamera;

	public Mission mission;
	[Header ("Only for Mission 3")]
	public  Light dirLight;
	public Material nightMode;
	
	// Use this for initialization

	void Awake () {
		// It is set in Awake so other scripts can reach the instance from their own Start.
		instance = this;
	}

	void Start () {
		switch(mission) {
			case Mission.Mission1:
			print("Mission 1 Start");
			break;
			
			case Mission.Mission3:
			// Dims the directional light, swaps in the night skybox and turns the ambient sky
			// color black.
			dirLight.intensity = 0.1f ;
			RenderSettings.skybox = nightMode ;
			RenderSettings.ambientSkyColor = Color.black;
			break;
        }

		print ("******* Level NO : " + Preferences.Instance.Level);
	}
	public void MissionDone(){

		switch(mission) {
		case Mission.Mission1:
			print("Mission 1 Done");
			break;
			case Mission.Mission2:
			print("Mission 2 Done");
			break;
        }


	}

}
