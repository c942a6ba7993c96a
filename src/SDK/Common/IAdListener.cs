/*
 * Declares callbacks for load, error and dismissal, each receiving one string argument.
 */
namespace SDK.Common
{
	    interface IAdListener
	    {
	        void onLoaded(string param);

	        void onError(string param);

	        void onDismissed(string param);
	    }
}
