/*
 * Android SDK client that starts the native SDK and shows test messages by static calls on the
 * Java action class, passing the current Unity activity first.
 */
using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
	internal class AndroidSDKClient : SDKClient
	{
		private AndroidJavaObject activity;
		private AndroidJavaClass action;

		public AndroidSDKClient ()
		{
			AndroidJavaClass player = new AndroidJavaClass (Utils.UnityActivityClassName);
			// Taken once when the client is built, then shared by both methods.
			activity = player.GetStatic<AndroidJavaObject> ("currentActivity");
			action = new AndroidJavaClass (Utils.ActionClassName);
		}

		#region SDKClient implementation

		public void startSDK (string app_id)
		{
			action.CallStatic ("start", activity, app_id);
		}

		public void showTest (string str)
		{
			action.CallStatic ("showTest", activity, str);
		}
		#endregion

	}
}
