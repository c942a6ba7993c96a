/*
 * Android implementation of the interstitial client: each call becomes a static call on the Java
 * ads class, passing the ad param and the current Unity activity. The constructor only looks up
 * the Java classes and the activity; callbacks arrive only after setAdListener has registered an
 * AdListener proxy wrapping the stored listener.
 */
using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
	internal class AndroidInterstitialAdClient : IntertitialAdClient
	{
		private AndroidJavaObject activity;
		private AndroidJavaClass action;
		private AndroidJavaClass iAds;

		private IAdListener listener;

		public AndroidInterstitialAdClient (IAdListener listener)
		{
			this.listener = listener;
			AndroidJavaClass player = new AndroidJavaClass (Utils.UnityActivityClassName);
			// The activity is read once here and reused for every later call.
			activity = player.GetStatic<AndroidJavaObject> ("currentActivity");
			action = new AndroidJavaClass (Utils.ActionClassName);
			iAds = new AndroidJavaClass (Utils.IAdsClassName);
		}
		
		#region IntertitialAdClient implementation

		public void setAdListener ()
		{
			iAds.CallStatic ("setAdsListener", new AdListener (listener));
		}

		public void loadAds (string param)
		{
			iAds.CallStatic ("loadAds", param, activity);
		}

		public void loadAndShowAds (string param)
		{
			iAds.CallStatic ("loadAndShowAds", param, activity);
		}

		public void showAds (string param)
		{
			iAds.CallStatic ("showAds", param, activity);
		}

		public void showTest (string str)
		{
			// Goes through the action class, not the ads class, and takes activity before the
			// string.
			action.CallStatic ("showTest", activity, str);
		}
		#endregion
	}
}
