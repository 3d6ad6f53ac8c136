/*
 * Moves each panel whose box collider enters this trigger upward, so the panels repeat.
 */
using UnityEngine;

public class BackgroundScroller : MonoBehaviour {

	Spawning spawning;
	DotsSpawner dotSpawning;
	public int numBGPanels;

	
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter2D(Collider2D collider) {

		float groundVerticalLength = ((BoxCollider2D)collider).size.y;
		
		Vector3 pos = collider.transform.position;

		// For example, height 10 with 3 panels gives 30 − 2.5 = 27.5 units up.
		pos.y += groundVerticalLength * numBGPanels - groundVerticalLength/4;
		collider.transform.position = pos;
	}
		

}
