// Replacement for the tween plug-in's iTweenEvent: a named tween, set on its object as the editor
// would, that once played moves the object in a straight line to a target position in its parent's
// space over a duration of game time (Time.time, so a pause freezes it).
using System;
using System.Linq;
using UnityEngine;

public class iTweenEvent : MonoBehaviour
{
	public string tweenName;
	public Vector3 position;
	public float time;

	Vector3 from;
	float startTime;
	bool playing;

	public static iTweenEvent GetEvent(GameObject obj, string name) => obj.components.OfType<iTweenEvent>().FirstOrDefault(e => e.tweenName == name);

	public void Play()
	{
		from = transform.localPosition;
		startTime = Time.time;
		playing = true;
	}

	void Update()
	{
		if (!playing) return;
		float done = time > 0 ? Math.Min(1, (Time.time - startTime) / time) : 1;
		transform.localPosition = from * (1 - done) + position * done;
		playing = done < 1;
	}
}
