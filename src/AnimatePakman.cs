/*
 * Turns mouse clicks on two named 2D tap zones into alternating iTween motions for two scene
 * objects that Awake finds by name. LeftTap drives the male object and RightTap the female one,
 * and each side keeps its own flag that picks the next of its two named tween events.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimatePakman : MonoBehaviour {

	GameObject malePackman;
	GameObject femalePackman;

	/// <summary>
	/// Both flags start false, so the first LeftTap click plays LMalePackman and the first RightTap
	/// click plays RtoLPackman.
	/// </summary>
	bool isAnimToRight;
	bool isAnimToLeft;

	public Text left;
	public Text right;
	public Text isAnimtoright;
	public Text touchCount;

	void Awake ()
	{
		malePackman = GameObject.Find("MalePackman");
		femalePackman = GameObject.Find ("FeMalePackman");
	}

	void Update ()
	{
		foreach (Touch touch in Input.touches) 
		{
			if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled && Input.touchCount >0 ) {
				RaycastHit2D hitInfo = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position), Vector2.zero);

				if(hitInfo.collider != null)
				{

				}
			}
		}

		if(Input.GetMouseButtonDown(0))
		{
			// A zero direction makes the ray a point test that returns the collider under the
			// click, if any.
			RaycastHit2D hitInfo = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			
			if(hitInfo.collider != null)
			{
				Debug.DrawLine(Input.mousePosition, Vector3.right);
				Debug.Log("Target Position: " + hitInfo.collider.name);
				
				if(hitInfo.collider.name == "LeftTap")
				{
					if (isAnimToRight)
					{
						iTweenEvent.GetEvent (malePackman, "RMalePackman").Play ();
						isAnimToRight = false;
					}
					else 
					{
						iTweenEvent.GetEvent (malePackman, "LMalePackman").Play ();
						isAnimToRight = true;
					}
				}
				else if (hitInfo.collider.name == "RightTap")
				{
					if (isAnimToLeft)
					{
						iTweenEvent.GetEvent (femalePackman, "LtoRPackman").Play ();
						isAnimToLeft = false;
					}
					else
					{
						iTweenEvent.GetEvent(femalePackman, "RtoLPackman").Play ();
						isAnimToLeft = true;
					}
				}
			}
		}
		
	}
}
