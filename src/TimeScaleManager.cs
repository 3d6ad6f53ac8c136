using UnityEngine;

/// <summary>
/// Enables the Spawning component on cam once, two seconds after Start.
/// </summary>
public class TimeScaleManager : MonoBehaviour {

	public GameObject cam;
	Spawning spaw;

	float currentTime;
	float NTime;
	float waitingTime = 2;

	bool isUpdateExecute = true;

	void Awake ()
	{
		spaw = cam.GetComponent<Spawning> ();
	}

	// Use this for initialization
	void Start () 
	{
		NTime = Time.time + waitingTime;
	}
	
	// Update is called once per frame
	void Update () 
	{
		float currentTime = Time.time;
		
		// isUpdateExecute stops the enable from being repeated every frame after the two-second
		// delay has passed.
		if(currentTime >= NTime && isUpdateExecute)
		{
			spaw.enabled = true;
			isUpdateExecute = false;
		}
	}
}
