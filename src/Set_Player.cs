/*
 * Places the player at one of ten spawn points and shows the matching mission text, both chosen
 * from the stored level.
 */
using UnityEngine;
using UnityEngine.UI;

public class Set_Player : MonoBehaviour {

	public GameObject fpsPlayer;
	public Transform[] fpsPlayerPos;
	private int positionNo;

	public Text missionTxt;
	public string[] missionsStatment;

	void Awake () {
		// Maps the level to 1..10: level 13 gives 3, while levels 10 and 20 give 0, which becomes
		// 10.
		positionNo = Preferences.Instance.Level % 10;
		if (positionNo == 0)
			positionNo = 10;

		//Set Player Position and rotation
 		fpsPlayer.transform.position = fpsPlayerPos[positionNo-1].position;
		fpsPlayer.transform.rotation = fpsPlayerPos[positionNo-1].rotation;


		// Mission Statement
		missionTxt.text = missionsStatment [positionNo - 1];
	}
}
