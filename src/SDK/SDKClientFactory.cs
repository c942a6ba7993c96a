/*
 * Builds the clients behind SDKControl and InterstitialAdControl; both methods always return the
 * Android implementations, whatever the platform.
 */
using SDK.Android;

namespace SDK
{
	internal class SDKClientFactory
	{
		public SDKClientFactory ()
		{
		}

		internal static SDK.Common.SDKClient GetISDKClient ()
		{
			return new AndroidSDKClient();
		}
		
		internal static SDK.Common.IntertitialAdClient GetIAdClient (SDK.Common.IAdListener listener)
		{
			return new AndroidInterstitialAdClient(listener);
		}
	}
}
