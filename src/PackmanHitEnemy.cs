/*
 * Ends the run when an enemy-tagged object (ERed, EOrange, EBlue) enters this trigger. It freezes
 * time and the camera, shows the final and best scores, shows an ad, plays the death sound and
 * hides the in-game score panel.
 */
using UnityEngine;

public class PackmanHitEnemy : MonoBehaviour {

	CameraMover camScri;
	public GameObject ScorePanel;
	public GameObject HideScorePanel;
	Score _score;
	int bestScore;
	PackmanManager packmanManager;
	public SoundManagerScene1 soundManagerScene1;
	bool IsBestScoreSet = true;


	void Awake()
	{
		_score = GameObject.Find ("GameManager").GetComponent<Score> ();
		camScri = GameObject.Find ("tk2dCamera").GetComponent<CameraMover> ();
		packmanManager = GameObject.Find ("MalePackman").GetComponent<PackmanManager> ();
	}

	// Use this for initialization
	void Start () 
	{
		// Loads an ad at startup so showAd has one at the end of the run.
		StartApp.StartAppWrapper.loadAd();
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.tag == "ERed" || col.gameObject.tag == "EOrange" || col.gameObject.tag =="EBlue") 
		{
			Time.timeScale = 0;
			camScri.enabled = false;
			
			_score.SetScore(packmanManager.IncScore());
			int someScore = packmanManager.IncScore();
			// A missing key reads as 0, and the saved best is only ever raised.
			int BestScore = PlayerPrefs.GetInt("BestScore");
			if(someScore > BestScore)
			{
				PlayerPrefs.SetInt ("BestScore", someScore);
			}
			_score.SetBestScore(PlayerPrefs.GetInt ("BestScore"));
			ScorePanel.SetActive(true);
			StartApp.StartAppWrapper.showAd();
			// Loads the next ad right after one is shown.
			StartApp.StartAppWrapper.loadAd();
			soundManagerScene1.PlayDeadPackMan();
			HideScorePanel.SetActive(false);
		}
	}
}
