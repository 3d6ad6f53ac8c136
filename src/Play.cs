/*
 * Loads the scene with the given build index and makes sure time runs at normal speed.
 */
using UnityEngine;

public class Play : MonoBehaviour {
	
	public void PressPlay(int level)
	{
		Application.LoadLevel(level);
		
		if(Time.timeScale != 1)
		{
			Time.timeScale = 1;
		}
	}
}
