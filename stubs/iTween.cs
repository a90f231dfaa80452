// Stand-in for the iTween tweening library: MoveTo and FadeTo in a straight line, after "delay" seconds
// and over "time" seconds, as a component that its Update advances. Easing keys are ignored.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A finished tween disables itself and stays on the object, whereas iTween destroys its component;
/// keys other than delay, time, x, y and alpha are ignored.
/// </summary>
public class iTween : MonoBehaviour {

	Hashtable args;
	bool fade;
	float elapsed;
	bool started;
	Vector3 from;
	float fromAlpha;

	public static Hashtable Hash (params object[] pairs) {
		Hashtable hash = new Hashtable();
		for(int i=0; i<pairs.Length; i+=2)
		{
			hash[pairs[i]] = pairs[i+1];
		}
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		target.AddComponent<iTween>().args = args;
	}

	public static void FadeTo (GameObject target, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.fade = true;
	}

	void Update () {
		elapsed += Time.deltaTime;
		float time = elapsed - Get("delay", 0);
		if(time < 0)
		{
			return;
		}
		SpriteRenderer sprite = gameObject.GetComponent<SpriteRenderer>();
		if(!started)
		{
			started = true;
			from = transform.position;
			fromAlpha = fade ? sprite.color.a : 1;
		}
		float done = Math.Min(1, time / Get("time", 1));
		if(fade)
		{
			Color color = sprite.color;
			color.a = Step(fromAlpha, Get("alpha", fromAlpha), done);
			sprite.color = color;
		}
		else
		{
			transform.position = new Vector3(Step(from.x, Get("x", from.x), done), Step(from.y, Get("y", from.y), done), from.z);
		}
		enabled = done < 1;
	}

	float Get (string key, float otherwise) {
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	static float Step (float from, float to, float done) {
		return from * (1 - done) + to * done;
	}
}
