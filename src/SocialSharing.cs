using UnityEngine;

public class SocialSharing : MonoBehaviour {

	Texture2D tex;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Captures the screen before sharing so the image shows the current frame. The last argument
	/// tells the plugin which app to target.
	/// </summary>
	public void TwitterSharing ()
	{
		TakeSnapshot ();
		AndroidSocialGate.StartShareIntent ("Share",
		                                    "Checkout my score in this awesome owesome game #dadoo https://game.example/share", 
		                                    tex,
		                                    "twi");
	}

	public void FBSharing ()
	{
		TakeSnapshot ();
		AndroidSocialGate.StartShareIntent ("Share",
		                                    "Checkout my score in this awesome game #dadoo https://game.example/share", 
		                                    tex,
		                                    "facebook.katana");
	}

	/// <summary>
	/// ReadPixels copies from the active render target, and Apply is needed before the texture is
	/// handed on. Each call creates a new texture.
	/// </summary>
	void TakeSnapshot ()
	{
		tex = new Texture2D (Screen.width, Screen.height);
		tex.ReadPixels (new Rect (0, 0, Screen.width, Screen.height), 0, 0);
		tex.Apply ();
	}
}
