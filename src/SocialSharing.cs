using UnityEngine;
using System.Collections;

public class SocialSharing : MonoBehaviour {

	Texture2D tex;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Captures the screen at the end of the frame before sharing so the image shows that frame.
	/// The last argument tells the plugin which app to target.
	/// </summary>
	public void TwitterSharing ()
	{
		StartCoroutine (AtEndOfFrame (() => {
			TakeSnapshot ();
			AndroidSocialGate.StartShareIntent ("Share",
			                                    "Checkout my score in this awesome owesome game #dadoo https://game.example/share", 
			                                    tex,
			                                    "twi");
		}));
	}

	public void FBSharing ()
	{
		StartCoroutine (AtEndOfFrame (() => {
			TakeSnapshot ();
			AndroidSocialGate.StartShareIntent ("Share",
			                                    "Checkout my score in this awesome game #dadoo https://game.example/share", 
			                                    tex,
			                                    "facebook.katana");
		}));
	}

	/// <summary>
	/// The screen can be read only once the frame is drawn, so the share waits for its end.
	/// </summary>
	IEnumerator AtEndOfFrame (System.Action share)
	{
		yield return new WaitForEndOfFrame ();
		share ();
	}

	/// <summary>
	/// ReadPixels copies from the active render target, and Apply is needed before the texture is
	/// handed on. Each call destroys the last texture and creates a new one.
	/// </summary>
	void TakeSnapshot ()
	{
		if (tex != null) {
			Destroy (tex);
		}
		tex = new Texture2D (Screen.width, Screen.height);
		tex.ReadPixels (new Rect (0, 0, Screen.width, Screen.height), 0, 0);
		tex.Apply ();
	}
}
