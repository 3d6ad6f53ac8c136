using UnityEngine;
using UnityEngine.UI;

public class MusicManager : MonoBehaviour {

	public Sprite Mute;
	public Sprite NotMute;

	bool IsMute;

	public Image image;
	public AudioSource source;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Toggles mute on the source and swaps the icon. IsMute starts false, so the first press
	/// mutes.
	/// </summary>
	public void CheckSound ()
	{
		if (IsMute) 
		{
			image.sprite = NotMute;
			IsMute = false;
			source.mute = false;
		}
		else 
		{
			image.sprite = Mute;
			IsMute = true;
			source.mute = true;
		}
	}
}
