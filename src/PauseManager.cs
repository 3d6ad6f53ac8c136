using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Toggles pause on each PauseGame call, switching the button sprite, the time scale and the camera
/// mover together.
/// </summary>
public class PauseManager : MonoBehaviour {

	public Sprite Pause;
	public Sprite Countinue;

	/// <summary>
	/// True means the game is running, so the first call pauses and shows the Countinue sprite.
	/// </summary>
	bool IsPause = true;

	CameraMover camScri;
	public Image image;

	void Awake ()
	{
		camScri = GameObject.Find ("tk2dCamera").GetComponent<CameraMover> ();
	}

	void Update () 
	{
	
	}

	//pause
	public void PauseGame ()
	{
		if (IsPause == true) 
		{
			image.sprite = Countinue;
			Time.timeScale = 0;
			IsPause = false;
			camScri.enabled = false;
		}
		else
		{
			image.sprite = Pause;
			Time.timeScale = 1;
			IsPause = true;
			camScri.enabled = true;
		}
	}
}
