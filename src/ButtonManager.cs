using UnityEngine;

public class ButtonManager : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
	}

	public void loadInstruction()
	{
		// The scene name must match a scene added to the build settings.
		Application.LoadLevel("Help");
	}
}
