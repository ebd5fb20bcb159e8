/*
 * On start, with even odds, swaps in alternate materials for cliffs, grounds, trees and three road
 * groups. Otherwise the scene keeps the materials it was built with.
 */
using UnityEngine;

public class Set_Env_Texture : MonoBehaviour {

	public MeshRenderer[] cliffs;
	public MeshRenderer[] grounds;
	public MeshRenderer[] roads1;
	public MeshRenderer[] roads2;
	public MeshRenderer[] roads3;
	public MeshRenderer[] trees;

	public Material cliff;
	public Material ground;
	public Material road;
	public Material tree;

	void Start () {
		// With int bounds Random.Range excludes the upper bound, so this returns 0 or 1.
		if (Random.Range(0, 2) == 1) {
			//Set Cliff Textures
			foreach(MeshRenderer c in cliffs) {
				c.material = cliff;
			}

			//Set Ground Textures
			foreach(MeshRenderer g in grounds) {
				g.material = ground;
			}

			//Set Trees Textures
			foreach(MeshRenderer t in trees) {
				// Renderer.materials returns an array, so slots are replaced in it and the array
				// is assigned back; tree renderers need at least four material slots.
				Material[] treematerial = t.materials;
				treematerial[0] = tree;
				treematerial[1] = tree;
				treematerial[2] = tree;
				treematerial[3] = tree;
				t.materials = treematerial;
			}

			//Set Road Textures
			foreach(MeshRenderer r in roads1) {
				Material[] roadmaterial = r.materials;
				// Each road group replaces a different slot (5, 4, 3), so renderers in roads1 need
				// at least six slots.
				roadmaterial[5] = road;
				r.materials = roadmaterial;
			}
			
			foreach(MeshRenderer r in roads2) {
				Material[] roadmaterial = r.materials;
				roadmaterial[4] = road;
				r.materials = roadmaterial;
			}
			
			foreach(MeshRenderer r in roads3) {
				Material[] roadmaterial = r.materials;
				roadmaterial[3] = road;
				r.materials = roadmaterial;
			}
		}
		//---End-Textures---
	}
}
