// A small working replacement of the iTween tween library: each tween is a component on the object it
// moves, run by the engine's loop. It starts after its "delay", takes its start values then, moves
// linearly for its "time", lands exactly on its target and removes itself. Easing keys are accepted and
// left unused.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	Hashtable args;
	bool relative;
	bool rotate;
	float startTime;
	float duration;
	bool running;
	Vector3 from;
	Vector3 to;

	public static Hashtable Hash (params object[] args) {
		var hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) => Add(target, args, false, false);

	public static void MoveTo (GameObject target, Vector3 position, float time) =>
		MoveTo(target, Hash("x", position.x, "y", position.y, "z", position.z, "time", time));

	public static void MoveBy (GameObject target, Hashtable args) => Add(target, args, true, false);

	/// <summary>Jumps to the given place and moves back to where the object was.</summary>
	public static void MoveFrom (GameObject target, Vector3 position, float time) {
		Vector3 back = target.transform.position;
		target.transform.position = position;
		MoveTo(target, back, time);
	}

	/// <summary>Turns by the given amounts in whole turns (1 is 360°).</summary>
	public static void RotateBy (GameObject target, Vector3 amount, float time) =>
		Add(target, Hash("x", amount.x * 360, "y", amount.y * 360, "z", amount.z * 360, "time", time), true, true);

	static void Add (GameObject target, Hashtable args, bool relative, bool rotate) {
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.relative = relative;
		tween.rotate = rotate;
		tween.startTime = Time.timeSinceLevelLoad + Number(args, "delay", 0);
		tween.duration = Number(args, "time", 1);
	}

	static float Number (Hashtable args, string key, float fallback) =>
		args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;

	Vector3 Value {
		get => rotate ? transform.eulerAngles : transform.position;
		set { if (rotate) transform.eulerAngles = value; else transform.position = value; }
	}

	void Update () {
		if (Time.timeSinceLevelLoad < startTime)
			return;
		if (!running) {
			running = true;
			from = Value;
			to = new Vector3(Target(from.x, "x"), Target(from.y, "y"), Target(from.z, "z"));
		}
		float done = duration <= 0 ? 1 : Math.Min(1, (Time.timeSinceLevelLoad - startTime) / duration);
		Value = done >= 1 ? to : from + (to - from) * done;
		if (done >= 1)
			gameObject.RemoveComponent(this);
	}

	float Target (float start, string axis) {
		if (!args.ContainsKey(axis))
			return start;
		return relative ? start + Number(args, axis, 0) : Number(args, axis, 0);
	}
}
