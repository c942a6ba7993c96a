/*
 * Receives the native ad callbacks on Android and forwards each param string unchanged to the
 * IAdListener given at construction.
 */
using UnityEngine;
using SDK.Common;

namespace SDK.Android
{
	internal class AdListener : AndroidJavaProxy
	{
		private IAdListener listener;

		internal AdListener (IAdListener listener)
			: base (Utils.UnityAdsListenerClassName)
		{
			this.listener = listener;
		}

		/// <summary>
		/// AndroidJavaProxy matches Java calls to these methods by name, so the names must match
		/// those of the Java interface.
		/// </summary>
		void onLoaded (string param)
		{
			listener.onLoaded (param);
		}

		void onError (string param)
		{
			listener.onError (param);
		}

		void onDismissed (string param)
		{
			listener.onDismissed (param);
		}
	}
}
