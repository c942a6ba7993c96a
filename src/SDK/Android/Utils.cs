/*
 * Holds the fully qualified Java class names that the Android clients and AdListener pass to the
 * JNI bridge.
 */
using System;

namespace SDK.Android
{
	internal class Utils
	{
		public const string ActionClassName 				= "com.obvofen.Action";
		public const string IAdsClassName 					= "com.obvofen.m.IAds";
		public const string UnityAdsListenerClassName 		= "com.obvofen.m.OnAdsListener";
		public const string UnityActivityClassName 			= "com.unity3d.player.UnityPlayer";
		
		public Utils ()
		{
		}
	}
}
