using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts pearls collected by this object in a static score shared by all instances, shows it in
/// score, and plays a sound when it eats a dot.
/// </summary>
public class PackmanManager : MonoBehaviour {
	
	public SoundManagerScene1 soundManagerScene1;
	/// <summary>
	/// Being static, it keeps its value across scene reloads until IncScoreSet(0) is called.
	/// </summary>
	public static int incrementScore = 0;

	public Text score;

	void Awake () 
	{
		
	}
	
	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.tag == "Perl") 
		{
			Destroy (col.gameObject);
			incrementScore ++;
			score.text = "" + incrementScore;
		}
		if (col.gameObject.tag == "Dot") 
		{
			soundManagerScene1.PlayPackManSound();
			Destroy(col.gameObject);
		}
	}

	public int IncScore ()
	{
		return incrementScore;
	}

	public void IncScoreSet (int score)
	{
		incrementScore = score;
	}
}
