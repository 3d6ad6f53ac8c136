using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows in _text the name of the 2D collider under the first touch when that touch begins.
/// </summary>
public class TouchTest : MonoBehaviour {

	public Text _text;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		foreach (Touch touch in Input.touches) 
		{
			if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled && Input.touchCount >0 ) {
				// Only touch 0 is raycast, and only in its Began phase. The loop just requires
				// some touch that has not ended or been canceled.
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					RaycastHit2D hitInfo = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position), Vector2.zero);
					
					if(hitInfo.collider != null)
					{
						_text.text = hitInfo.collider.name;
					}
				}
			}
		}
	}
}
