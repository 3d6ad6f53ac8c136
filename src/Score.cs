using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the current and best score. Both values are static, so they keep their last figures across
/// scene loads.
/// </summary>
public class Score : MonoBehaviour 
{
	public Text TextScore;
	public Text BestScore;

	public static int score = 0;
	public static int bestScore;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void SetScore (int setScore)
	{
		score = setScore;
		TextScore.text = score.ToString();
	}

	public void SetBestScore (int setBestScore)
	{
		bestScore = setBestScore;
		BestScore.text = bestScore.ToString();
	}
}
