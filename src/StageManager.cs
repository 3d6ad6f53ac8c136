using UnityEngine;

/// <summary>
/// Update has no body, so this component does nothing at runtime.
/// </summary>
public class StageManager : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
	
	}
}
