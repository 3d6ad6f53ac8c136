/*
 * Places one copy of the dot prefab at each configured spawn point whenever DotsSpawing is called,
 * which SpawnerReapeter does when a road piece reaches its trigger.
 */
using UnityEngine;

public class DotsSpawner : MonoBehaviour {

	public Transform[] spawnPos;

	public GameObject dot;

	public float lapTime;
	float preLapTime;

	float currentTime;
	float NTime;

	// Use this for initialization
	void Start () {

		NTime = Time.time + lapTime;
		preLapTime = NTime;

	}
	
	// Update is called once per frame
	void Update () {

		float currentTime = Time.time;
		
		if(currentTime >= NTime)
		{
			NTime = currentTime + lapTime;
		}
		
	}

	public void DotsSpawing()
	{
		for (int i = 0; i < spawnPos.Length; i++) 
		{
			// Spawns exactly spawnPos.Length dots at identity rotation, and an empty array spawns
			// none.
			Instantiate(dot, spawnPos[i].transform.position, Quaternion.identity);
		}
	}

}
