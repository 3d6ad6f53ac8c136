using UnityEngine;

public class SoundManagerScene1 : MonoBehaviour {
	
	public AudioSource source;
	public AudioClip packman;
	public AudioClip deadPackman;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Both sounds share one source, so starting a clip cuts off whatever was playing.
	/// </summary>
	public void PlayPackManSound ()
	{
		source.clip = packman;
		source.Play ();
	}

	public void PlayDeadPackMan ()
	{
		source.clip = deadPackman;
		source.Play ();
	}
}
