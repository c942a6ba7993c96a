using UnityEngine;
using System;
using SDK.Common;

namespace SDK.Api
{
	/// <summary>
	/// Public face of the interstitial ads: calls go through to the platform client made by
	/// SDKClientFactory, and native callbacks come back through the IAdListener methods, which
	/// raise AdLoaded, AdError or AdDismissed. Callers must call setAdListener before any events
	/// can arrive.
	/// </summary>
	public class InterstitialAdControl : IAdListener
	{
		private IntertitialAdClient client;

		/// <summary>
		/// The empty delegate lets these events be raised with no subscribers without a null check.
		/// </summary>
		public event EventHandler<AdListenerEventAgr> AdLoaded = delegate { } ;
		public event EventHandler<AdListenerEventAgr> AdError = delegate { } ;
		public event EventHandler<AdListenerEventAgr> AdDismissed = delegate { } ;
		
		public InterstitialAdControl ()
		{		
			// Passes itself as the listener so the client's callbacks come back to the explicit
			// interface methods below.
			client = SDKClientFactory.GetIAdClient (this);
		}
		
		#region IAdListener implementation
		
		/// <summary>
		/// Explicit implementation keeps these callbacks off the public surface; only code holding
		/// an IAdListener reference can call them.
		/// </summary>
		void IAdListener.onLoaded (string param1)
		{
			// Only param carries data; adsType and error are always empty strings here.
			AdLoaded (this, new AdListenerEventAgr () {adsType = string.Empty, param = param1, error = string.Empty});
		}
		
		void IAdListener.onError (string param1)
		{
			AdError (this, new AdListenerEventAgr () {adsType = string.Empty, param = param1, error = string.Empty});
		}
		
		void IAdListener.onDismissed (string param1)
		{
			AdDismissed (this, new AdListenerEventAgr () {adsType = string.Empty, param = param1, error = string.Empty});
		}
		
		public void setAdListener ()
		{
			client.setAdListener ();
		}
		
		public void loadAds (string param)
		{
			client.loadAds (param);
		}
		
		public void loadAndShowAds (string param)
		{
			client.loadAndShowAds (param);
		}
		
		public void showAds (string param)
		{
			client.showAds (param);
		}		
		public void showTest (string str)
		{
			client.showTest (str);
		}
	}
	#endregion

	/// <summary>
	/// Event data for the three ad events; handlers branch on param.
	/// </summary>
	public class AdListenerEventAgr : EventArgs
	{
		public AdListenerEventAgr ()
		{
		}

		public string adsType { get; set; }

		public string param { get; set; }

		public string error { get; set; }
	}
}
