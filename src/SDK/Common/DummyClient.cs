/*
 * SDK client whose methods only write to the Unity log, with no native calls.
 */
using UnityEngine;
using SDK.Common;

namespace SDK.Common
{
	internal class DummyClient : SDKClient
	{
		public DummyClient ()
		{
			Debug.Log ("Created DummyClient");
		}

		#region SDKClient implementation

		/// <summary>
		/// The app_id is ignored and not logged.
		/// </summary>
		public void startSDK (string app_id)
		{
			Debug.Log ("Dummy start SDK");
		}

		public void showTest (string str)
		{
			Debug.Log ("Dummy " + str);
		}
		#endregion
	}
}
