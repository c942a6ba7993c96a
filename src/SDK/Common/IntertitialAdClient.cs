/*
 * Declares listener setup plus load, show, load-and-show and test operations taking strings.
 */
namespace SDK.Common
{
	interface IntertitialAdClient
	{
		void setAdListener();

		void loadAds(string param);

		void loadAndShowAds(string param);

		void showAds(string param);

		void showTest(string str);
	}
}
