/*
 * Destroys any enemy (ERed, EBlue, EOrange) or Dot object that collides with this object.
 */
using UnityEngine;

public class Destroyer : MonoBehaviour 
{
	void OnCollisionEnter2D(Collision2D coll)
	{
		if(coll.gameObject.tag == "ERed" || coll.gameObject.tag == "EBlue" || coll.gameObject.tag == "EOrange" || coll.gameObject.tag == "Dot")
		{
			Destroy (coll.gameObject);
		}
	}
}
