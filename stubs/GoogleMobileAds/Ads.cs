// A plain stand-in for the Google Mobile Ads service, only what MyAdsManager and the plugin's API
// files call: it shows no ad and prints what it is asked. An interstitial's Show stands for a
// full-screen ad that the player closes at once, so it raises OnAdClosed.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		public BannerView (string adUnitId, AdSize adSize, AdPosition position) { }
		public void LoadAd (AdRequest request) { Engine.Say("ad: banner loaded"); }
		public void Show () { Engine.Say("ad: banner shown"); }
		public void Hide () { Engine.Say("ad: banner hidden"); }
	}

	public class InterstitialAd
	{
		bool loaded;
		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd (string adUnitId) { }

		public void LoadAd (AdRequest request) {
			loaded = true;
			Engine.Say("ad: interstitial loaded");
		}

		public bool IsLoaded () { return loaded; }

		public void Show () {
			Engine.Say("ad: interstitial shown");
			loaded = false;
			if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
		}

		public void Destroy () {
			loaded = false;
			Engine.Say("ad: interstitial destroyed");
		}
	}

	public enum PurchaseResolutionType { }

	public interface IInAppPurchaseResult { }
}
