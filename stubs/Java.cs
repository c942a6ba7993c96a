// Stand-in for the engine's Android bridge and for the Java side it reaches: the native ad SDK is an
// ad service and is not rebuilt. Its results come back on a later frame, as calls from Java do.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
	public class AndroidJavaObject { }
	public class AndroidJavaClass : AndroidJavaObject
	{
		System.Type type;
		// Finds the stand-in Java class of that name below.
		public AndroidJavaClass (string className) { type = GetType ().Assembly.GetType (className); }
		public void CallStatic (string methodName, params object[] args) { type.GetMethod (methodName).Invoke (null, args); }
		public T GetStatic<T> (string fieldName) { return (T)type.GetField (fieldName).GetValue (null); }
	}
	public class AndroidJavaProxy
	{
		public AndroidJavaProxy (string javaInterface) { }
		// A call from Java: the proxy's own method of that name, public or not.
		public virtual AndroidJavaObject Invoke (string methodName, object[] args)
		{
			Host.Call (this, methodName, args);
			return null;
		}
	}
}

namespace com.unity3d.player
{
	public class UnityPlayer { public static AndroidJavaObject currentActivity = new AndroidJavaObject (); }
}

namespace com.obvofen
{
	public class Action
	{
		public static void start (AndroidJavaObject activity, string appId) { Debug.Log ("SDK start " + appId); }
		public static void showTest (AndroidJavaObject activity, string text) { Debug.Log ("showTest " + text); }
	}
}

namespace com.obvofen.m
{
	public class IAds
	{
		static AndroidJavaProxy listener;
		static List<string> loaded = new List<string> ();
		// Only a test sets this: loads then report onError.
		public static bool failLoads;

		public static void setAdsListener (AndroidJavaProxy adsListener) { listener = adsListener; }
		public static void loadAds (string param, AndroidJavaObject activity)
		{
			if (!failLoads)
				loaded.Add (param);
			Report (failLoads ? "onError" : "onLoaded", param);
		}
		// Shows a loaded ad, which the player closes at once.
		public static void showAds (string param, AndroidJavaObject activity)
		{
			if (!loaded.Remove (param)) {
				Report ("onError", param);
				return;
			}
			Debug.Log ("Ad " + param + " shown and closed");
			Report ("onDismissed", param);
		}
		public static void loadAndShowAds (string param, AndroidJavaObject activity)
		{
			loadAds (param, activity);
			showAds (param, activity);
		}
		static void Report (string method, string param)
		{
			AndroidJavaProxy to = listener;
			Host.FromJava (() => to.Invoke (method, new object[] { param }));
		}
	}
}
