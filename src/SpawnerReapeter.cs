/*
 * When a Road-tagged object enters this trigger, it fills all four Spawning lanes and the
 * DotsSpawner points once.
 */
using UnityEngine;

public class SpawnerReapeter : MonoBehaviour {

	public GameObject spawningGO;
	Spawning spawning;

	public GameObject dotSpawningGO;
	DotsSpawner dotSpawning;
	

	// Use this for initialization
	void Start ()
	{
		// Both components are fetched in Start, so the referenced objects must carry them before
		// any trigger fires.
		spawning = spawningGO.GetComponent<Spawning>();
		dotSpawning = dotSpawningGO.GetComponent<DotsSpawner>();
	}
	
	void OnTriggerEnter2D(Collider2D collider) {
		
		if(collider.gameObject.tag == "Road")
		{
			spawning.RightSpawing ();
			spawning.LeftSpawing ();
			spawning.UpRightSpawing ();
			spawning.UpLeftSpawing ();
			dotSpawning.DotsSpawing();
		}
	}
}
