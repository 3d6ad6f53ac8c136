using UnityEngine;

public class CameraMover : MonoBehaviour {
	private Transform CamTrans;
	public float speed;
	// Use this for initialization
	void Start () {
		CamTrans = GetComponent<Transform> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Speed is world units per frame, so drift rate follows frame rate.
		CamTrans.position = CamTrans.position + new Vector3 (0, speed, 0);
	}
}
