// Stand-in for iTween (an outside tweening library): a small working replacement of Hash, MoveBy and RotateBy
// as the samples call them. Added to the target, it waits "delay" seconds, then tweens by the amount under the
// axis key over "time" seconds, eased by "easeType"; "loopType" pingPong goes there and back for ever.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 from, by;
	bool rotate, pingPong;
	float delay, time = 1, elapsed;
	string ease;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveBy(GameObject target, Hashtable args) { Add(target, args, false); }

	// The amounts are whole turns.
	public static void RotateBy(GameObject target, Hashtable args) { Add(target, args, true); }

	static void Add(GameObject target, Hashtable args, bool rotate)
	{
		iTween tween = target.AddComponent<iTween>();
		float unit = rotate ? 360 : 1;
		tween.rotate = rotate;
		tween.from = rotate ? target.transform.eulerAngles : target.transform.position;
		tween.by = new Vector3(Get(args, "x") * unit, Get(args, "y") * unit, Get(args, "z") * unit);
		tween.delay = Get(args, "delay");
		if (args.Contains("time")) tween.time = Get(args, "time");
		tween.ease = (string)args["easeType"];
		tween.pingPong = (string)args["loopType"] == "pingPong";
	}

	static float Get(Hashtable args, string key) { return args.Contains(key) ? Convert.ToSingle(args[key]) : 0; }

	void Update()
	{
		elapsed += Time.deltaTime;
		float p = Math.Max(0, elapsed - delay) / time;
		p = pingPong ? 1 - Math.Abs(p % 2 - 1) : Math.Min(p, 1);
		Vector3 value = from + by * Ease(p);
		if (rotate) transform.eulerAngles = value;
		else transform.position = value;
	}

	float Ease(float p)
	{
		if (ease == "easeInOutExpo")
			return p == 0 || p == 1 ? p : p < 0.5f ? (float)Math.Pow(2, 20 * p - 10) / 2 : (2 - (float)Math.Pow(2, 10 - 20 * p)) / 2;
		if (ease == "easeInOutBack")
		{
			float s = 1.70158f * 1.525f, q = 2 * p;
			return q < 1 ? q * q * ((s + 1) * q - s) / 2 : ((q - 2) * (q - 2) * ((s + 1) * (q - 2) + s) + 2) / 2;
		}
		return p;
	}
}
