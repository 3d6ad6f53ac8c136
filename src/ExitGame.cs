using UnityEngine;

public class ExitGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Escape maps to the Android back key; Quit is ignored in the editor.
		if (Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}
	
	}
}
