// Stand-in for the iTween animation library: the calls the scripts make, without animation.
// MoveTo and ScaleTo put the object at their end at once; PunchScale and FadeTo end where they
// began, so they leave the object as it is.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType
	{
		easeInCubic,
		easeInExpo,
		spring
	}

	/// <summary>Pairs of name and value into a table.</summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	/// <summary>Moves to the given x and y; z is kept.</summary>
	public static void MoveTo (GameObject target, Hashtable args)
	{
		target.transform.position = Apply (target.transform.position, args);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		target.transform.localScale = Apply (target.transform.localScale, args);
	}

	public static void PunchScale (GameObject target, Hashtable args)
	{
	}

	public static void FadeTo (GameObject target, float alpha, float time)
	{
	}

	static Vector3 Apply (Vector3 v, Hashtable args)
	{
		if (args.Contains ("x"))
			v.x = Convert.ToSingle (args ["x"]);
		if (args.Contains ("y"))
			v.y = Convert.ToSingle (args ["y"]);
		return v;
	}
}
