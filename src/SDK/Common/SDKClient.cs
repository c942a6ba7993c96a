/*
 * Declares two operations: starting with an app id and showing a test string.
 */
namespace SDK.Common
{
	interface SDKClient
	{
		void startSDK(string app_id);

		void showTest(string str);
	}
}
