// Stand-in for the iTween tweening library: MoveTo only, linear, as a component on the moved
// object that ends exactly on its target.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 from, to;
	bool islocal;
	float duration, elapsed;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash [args [i]] = args [i + 1];
		}
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.islocal = args ["islocal"] is bool && (bool)args ["islocal"];
		tween.from = tween.islocal ? target.transform.localPosition : target.transform.position;
		tween.to = args ["position"] is Vector3 ? (Vector3)args ["position"] : tween.from;
		tween.to = new Vector3 (Axis (args, "x", tween.to.x), Axis (args, "y", tween.to.y), Axis (args, "z", tween.to.z));
		// Keys other than position, x, y, z, islocal, speed and time, such as easetype or delay,
		// are ignored in this stub, unlike iTween, which honours them.
		tween.duration = args.ContainsKey ("speed") ? Vector3.Distance (tween.from, tween.to) / Convert.ToSingle (args ["speed"])
			: Axis (args, "time", 1);
	}

	static float Axis (Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		float k = duration > 0 ? Math.Min (elapsed / duration, 1) : 1;
		Vector3 at = from + (to - from) * k;
		if (islocal) {
			transform.localPosition = at;
		} else {
			transform.position = at;
		}
		if (k >= 1) {
			Destroy (this);
		}
	}
}
