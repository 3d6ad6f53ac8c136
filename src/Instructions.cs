using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pages through four instruction images. After each Next or Back step, exactly one of them is
/// enabled, chosen by currentInstruction.
/// </summary>
public class Instructions : MonoBehaviour 
{
	public Image instruct1;
	public Image instruct2;
	public Image instruct3;
	public Image instruct4;

	/// <summary>
	/// Page counter; it starts at 1, and Next and Back never move it outside 1 to 4.
	/// </summary>
	int currentInstruction = 1;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Advances one page. From page 2, for example, it enables only instruct3 and sets the counter
	/// to 3; on page 4 it does nothing.
	/// </summary>
	public void Next ()
	{
		if (currentInstruction == 1)
		{
			instruct1.enabled = false;
			instruct2.enabled = true;
			instruct3.enabled = false;
			instruct4.enabled = false;

			currentInstruction++;
		}
		else if (currentInstruction == 2)
		{
			instruct1.enabled = false;
			instruct2.enabled = false;
			instruct3.enabled = true;
			instruct4.enabled = false;

			currentInstruction++;
		}
		else if (currentInstruction == 3)
		{
			instruct1.enabled = false;
			instruct2.enabled = false;
			instruct3.enabled = false;
			instruct4.enabled = true;

			currentInstruction++;
		}
		else if (currentInstruction == 4)
		{
			return;
		}
	}

	/// <summary>
	/// Steps back one page, mirroring Next. From page 3 it enables only instruct2 and sets the
	/// counter to 2; on page 1 it does nothing.
	/// </summary>
	public void Back ()
	{
		if (currentInstruction == 4)
		{
			instruct1.enabled = false;
			instruct2.enabled = false;
			instruct3.enabled = true;
			instruct4.enabled = false;

			currentInstruction--;
		}
		else if (currentInstruction == 3)
		{
			instruct1.enabled = false;
			instruct2.enabled = true;
			instruct3.enabled = false;
			instruct4.enabled = false;
			
			currentInstruction--;
		}
		else if (currentInstruction == 2)
		{
			instruct1.enabled = true;
			instruct2.enabled = false;
			instruct3.enabled = false;
			instruct4.enabled = false;
			
			currentInstruction--;
		}
		else if (currentInstruction == 1)
		{
			return;
		}
	}

	public void LoadMainMenu ()
	{
		// Leaves the instruction screen by loading the MainMenu scene by name.
		Application.LoadLevel("MainMenu");
	}
}
