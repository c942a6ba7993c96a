// Stand-in for the engine's UI, its ads package and the iTween script: only what the game's scripts call.
using System.Collections;
using UnityEngine;

namespace UnityEngine.UI
{
	public class Button : Component { }
	public class Image : Component { public Sprite sprite; }
	public class Text : Component
	{
		string value;
		public string text { get { return value; } set { this.value = value; Debug.Log (gameObject.name + ": " + value); } }
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported = true;
		public static void Initialize (string gameId) { Debug.Log ("Advertisement.Initialize " + gameId); }
	}
}

public class iTween
{
	public enum EaseType { linear }
	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}
	// Puts the object at the tween's end at once; no frames are animated.
	public static void MoveTo (GameObject target, Hashtable args)
	{
		Vector3 p = target.transform.position;
		target.transform.position = new Vector3 ((float)(args ["x"] ?? p.x), (float)(args ["y"] ?? p.y), p.z);
		Debug.Log ("iTween " + target.name + " to " + target.transform.position);
	}
}
