using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each frame, sets the camera mover's speed from the score shown in scoreText.
/// </summary>
public class StageLevelManager : MonoBehaviour {

	public Text scoreText;

	public CameraMover mover;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		int score = int.Parse (scoreText.text);

		// The highest threshold is checked first, so a score of 95 gives 0.3. At 25 or less, the
		// speed is left unchanged.
		if(score > 150)
		{
			mover.speed = 0.5f;
		}

		else if(score > 110)
		{
			mover.speed = 0.4f;
		}

		else if(score > 90)
		{
			mover.speed = 0.3f;
		}

		else if(score > 70)
		{
			mover.speed = 0.25f;
		}

		else if(score > 50)
		{
			mover.speed = 0.2f;
		}

		else if(score > 25)
		{
			mover.speed = 0.15f;
		}
	}
}
