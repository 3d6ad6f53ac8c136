/*
 * Handles the retry and home buttons, and both reset the shared static score to zero. Retry
 * restores normal time and camera movement before reloading the current scene, and home loads
 * MainMenu and destroys the background sound object.
 */
using UnityEngine;

public class ButtonsManager : MonoBehaviour {

	EnemyHit enemyHit;
	PackmanManager packmanManager;
	CameraMover camScri;
	GameObject soundManager; 

	void Awake ()
	{
		camScri = GameObject.Find ("tk2dCamera").GetComponent<CameraMover> ();
		packmanManager = GameObject.Find ("MalePackman").GetComponent<PackmanManager> ();
		soundManager = GameObject.Find ("BGSoundManager");
	}

	public void TryAgain ()
	{
		Time.timeScale = 1;
		camScri.enabled = true;
		packmanManager.IncScoreSet(0);
		Application.LoadLevel (Application.loadedLevel);
	}

	public void Home ()
	{
		Application.LoadLevel ("MainMenu");
		packmanManager.IncScoreSet(0);
		GameObject.Destroy(soundManager);
	}
}
