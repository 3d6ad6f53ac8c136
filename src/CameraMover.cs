using UnityEngine;
using System;
using Object = UnityEngine.Object;

public class CameraMover : MonoBehaviour {
	private Transform CamTrans;
	public float speed;
	// Use this for initialization
	void Start () {
		CamTrans = GetComponent<Transform> ();
	}
	
	// Update is called once per frame
	void Update () {
		Transform pos = CamTrans.transform;
		// Speed is world units per frame, so drift rate follows frame rate.
		CamTrans.transform.position = pos.transform.position + new Vector3 (0, speed, 0);
	}
}
