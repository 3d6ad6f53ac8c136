/*
 * Fills spawn lanes for the scrolling level. Each of the four public methods picks one random slot
 * in its lane and places there either a random enemy prefab or the perl prefab with even odds. It
 * then puts a dot on every other slot of that lane. LeftSpawing shares the dot step through
 * DotSpawnerOut, and SpawnerReapeter calls all four methods per road piece.
 */
using UnityEngine;

public class Spawning : MonoBehaviour {
	
	public Transform[] rightDotsPos;
	public Transform[] leftDotsPos;
	public Transform[] upRightDotsPos;
	public Transform[] upLeftDotsPos;
	/// <summary>
	/// Two entries give each choice a one-in-two chance. Only "enemy" is tested, so any other entry
	/// spawns the perl.
	/// </summary>
	string[] whatSpawn = {"perl", "enemy"};
	
	public GameObject[] enemies;
	public GameObject perl;
	public GameObject dot;
	
	public float lapTime;

	float preLapTime;
	
	float currentTime;
	float NTime;

	// Use this for initialization
	void Start ()
	{
		NTime = Time.time + lapTime;
		preLapTime = NTime;
	}
	
	// Update is called once per frame
	void Update () 
	{
		float currentTime = Time.time;
		
		if(currentTime >= NTime)
		{
			NTime = currentTime + lapTime;
		}
	}

	public void RightSpawing()
	{
		// Integer Random.Range excludes the upper bound, so each index is valid for a non-empty
		// array. An empty position or enemies array yields 0, and the lookup then throws.
		int randomSpawn = Random.Range (0, rightDotsPos.Length);
		int randomEnemy = Random.Range (0, enemies.Length);
		int randomThing = Random.Range (0, whatSpawn.Length);

		// The same chosen slot is used in both branches, so whatever object is placed there, that
		// slot gets no dot.
		if (whatSpawn[randomThing] == "enemy") 
		{
			Instantiate (enemies [randomEnemy].gameObject, rightDotsPos [randomSpawn].transform.position, Quaternion.identity);
			for (int i = 0; i < rightDotsPos.Length; i++) 
			{
				// Slots are skipped by position rather than index, so any slot sharing the chosen
				// position is skipped too. With 3 slots and slot 1 chosen, dots go to slots 0 and
				// 2.
				if (rightDotsPos [i].transform.position != rightDotsPos [randomSpawn].transform.position) 
				{
					Instantiate (dot, rightDotsPos [i].transform.position, Quaternion.identity);
				}
			}
		} 
		else 
		{
			Instantiate (perl, rightDotsPos [randomSpawn].transform.position, Quaternion.identity);
			for (int i = 0; i < rightDotsPos.Length; i++) 
			{
				if (rightDotsPos [i].transform.position != rightDotsPos [randomSpawn].transform.position) 
				{
					Instantiate (dot, rightDotsPos [i].transform.position, Quaternion.identity);
				}
			}
		}
	}

	public void LeftSpawing()
	{
		int randomSpawn = Random.Range (0, leftDotsPos.Length);
		int randomEnemy = Random.Range (0, enemies.Length);
		int randomThing = Random.Range (0, whatSpawn.Length);
		
		if (whatSpawn[randomThing] == "enemy") 
		{
			Instantiate (enemies [randomEnemy].gameObject, leftDotsPos [randomSpawn].transform.position, Quaternion.identity);
			DotSpawnerOut(leftDotsPos, randomSpawn);
		} 
		else 
		{
			Instantiate (perl, leftDotsPos [randomSpawn].transform.position, Quaternion.identity);
			DotSpawnerOut(leftDotsPos, randomSpawn);
		}
	}

	/// <summary>
	/// Puts a dot on each slot of tran whose position differs from that of slot range, leaving the
	/// chosen slot for the enemy or perl.
	/// </summary>
	void DotSpawnerOut(Transform[] tran, int range)
	{
		for (int i = 0; i < tran.Length; i++) 
		{
			if (tran [i].transform.position != tran [range].transform.position) 
			{
				Instantiate (dot, tran [i].transform.position, Quaternion.identity);
			}
		}
	}

	/// <summary>
	/// Runs the same steps as RightSpawing over upRightDotsPos.
	/// </summary>
	public void UpRightSpawing()
	{
		int randomSpawn = Random.Range (0, upRightDotsPos.Length);
		int randomEnemy = Random.Range (0, enemies.Length);
		int randomThing = Random.Range (0, whatSpawn.Length);
		
		if (whatSpawn[randomThing] == "enemy") 
		{
			Instantiate (enemies [randomEnemy].gameObject, upRightDotsPos [randomSpawn].transform.position, Quaternion.identity);
			for (int i = 0; i < upRightDotsPos.Length; i++) 
			{
				if (upRightDotsPos [i].transform.position != upRightDotsPos [randomSpawn].transform.position) 
				{
					Instantiate (dot, upRightDotsPos [i].transform.position, Quaternion.identity);
				}
			}
		} 
		else 
		{
			Instantiate (perl, upRightDotsPos [randomSpawn].transform.position, Quaternion.identity);
			for (int i = 0; i < upRightDotsPos.Length; i++) 
			{
				if (upRightDotsPos [i].transform.position != upRightDotsPos [randomSpawn].transform.position) 
				{
					Instantiate (dot, upRightDotsPos [i].transform.position, Quaternion.identity);
				}
			}
		}
	}

	/// <summary>
	/// Runs the same steps as RightSpawing over upLeftDotsPos.
	/// </summary>
	public void UpLeftSpawing()
	{
		int randomSpawn = Random.Range (0, upLeftDotsPos.Length);
		int randomEnemy = Random.Range (0, enemies.Length);
		int randomThing = Random.Range (0, whatSpawn.Length);
		
		if (whatSpawn[randomThing] == "enemy") 
		{
			Instantiate (enemies [randomEnemy].gameObject, upLeftDotsPos [randomSpawn].transform.position, Quaternion.identity);
			for (int i = 0; i < upLeftDotsPos.Length; i++) 
			{
				if (upLeftDotsPos [i].transform.position != upLeftDotsPos [randomSpawn].transform.position) 
				{
					Instantiate (dot, upLeftDotsPos [i].transform.position, Quaternion.identity);
				}
			}
		} 
		else 
		{
			Instantiate (perl, upLeftDotsPos [randomSpawn].transform.position, Quaternion.identity);
			for (int i = 0; i < upLeftDotsPos.Length; i++) 
			{
				if (upLeftDotsPos [i].transform.position != upLeftDotsPos [randomSpawn].transform.position) 
				{
					Instantiate (dot, upLeftDotsPos [i].transform.position, Quaternion.identity);
				}
			}
		}
	}
	
}
