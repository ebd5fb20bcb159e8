using UnityEngine;

/// <summary>
/// Per-prefab gun stats. Every value is set in the inspector, not in code.
/// </summary>
public class Guns_Specification : MonoBehaviour {


	//these var are set in the inspector for each prefabs.
	public float bullets;
	public float reloadTime;
	public float damage;
	public int price;

}
