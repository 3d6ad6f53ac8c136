using UnityEngine;

public class StartAppBackPlugin: MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartApp.StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () {
		// Quits only when the ad plugin does not handle the back press.
		if(Input.GetKeyUp(KeyCode.Escape) && !StartApp.StartAppWrapper.onBackPressed(gameObject.name))
			{
				exit();
			}
	}


	void exit()
	{
		Application.Quit();
	}
}
