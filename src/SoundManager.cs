using UnityEngine;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour {
	public Sprite Mute;
	public Sprite NotMute;
	/// <summary>
	/// Starts false, so the first CheckSound call mutes the source and shows Mute.
	/// </summary>
	bool IsMute;
	public Image image;
	public AudioSource source;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void CheckSound()
	{
		if (IsMute == true)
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
