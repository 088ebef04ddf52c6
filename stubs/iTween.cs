// Stands in for iTween, the tween plug-in (no registry serves it): each tween sets at once the end
// values it is given (x, y; alpha) and leaves the rest alone; time, delay and easing are not played out.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		target.transform.position = EndValue (target.transform.position, args);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		target.transform.localScale = EndValue (target.transform.localScale, args);
	}

	public static void FadeTo (GameObject target, Hashtable args)
	{
		target.guiTexture.color.a = Convert.ToSingle (args["alpha"]);
	}

	static Vector3 EndValue (Vector3 value, Hashtable args)
	{
		if (args.Contains ("x"))
			value.x = Convert.ToSingle (args["x"]);
		if (args.Contains ("y"))
			value.y = Convert.ToSingle (args["y"]);
		return value;
	}
}
