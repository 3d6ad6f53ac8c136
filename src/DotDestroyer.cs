/*
 * Destroys only objects tagged Dot that collide with this object.
 */
using UnityEngine;

public class DotDestroyer : MonoBehaviour {

	void OnCollisionEnter2D(Collision2D coll)
	{
		if(coll.gameObject.tag == "Dot")
		{
			Destroy (coll.gameObject);
		}
	}
}
