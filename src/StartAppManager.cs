using StartApp;
using UnityEngine;

/// <summary>
/// Adds an automatic-type banner ad at the bottom of the screen when the scene starts.
/// </summary>
public class StartAppManager : MonoBehaviour {
	
	void Start ()
	{  
		StartApp.StartAppWrapper.addBanner(StartApp.StartAppWrapper.BannerType.AUTOMATIC, StartApp.StartAppWrapper.BannerPosition.BOTTOM);
	}
	
	void Update () {
		
	}
}
