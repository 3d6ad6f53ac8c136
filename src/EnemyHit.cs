/*
 * Ends the run when a Perl-tagged object enters this trigger, and destroys enemies that enter it.
 */
using UnityEngine;

public class EnemyHit : MonoBehaviour {

	CameraMover camScri;
	public GameObject ScorePanel;
	Score _score;
	int bestScore;
	PackmanManager packmanManager;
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
		StartApp.StartAppWrapper.loadAd();
	}
	
	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.tag == "Perl") 
		{
			// Zero time scale freezes time-based motion, and disabling the camera mover stops
			// scrolling. ButtonsManager.TryAgain undoes both.
			Time.timeScale = 0;
			camScri.enabled = false;
			StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();
			
			_score.SetScore(packmanManager.IncScore());
			int someScore = packmanManager.IncScore();
			// GetInt returns 0 when no best is saved, so the first positive score becomes the
			// best.
			int BestScore = PlayerPrefs.GetInt("BestScore");
			if(someScore > BestScore)
			{
				PlayerPrefs.SetInt ("BestScore", someScore);
			}
			// Reading back from PlayerPrefs shows the higher of the saved and current scores.
			_score.SetBestScore(PlayerPrefs.GetInt ("BestScore"));
			ScorePanel.SetActive(true);
		}
		if (col.gameObject.tag == "EBlue" || col.gameObject.tag =="EOrange" || col.gameObject.tag == "ERed") 
		{
			Destroy (col.gameObject);
		}
		
		
	}
}
