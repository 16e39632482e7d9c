// Stand-in for the Google Mobile Ads plug-in (an ad service, not rebuilt): banner and interstitial
// ads run through the project's IAdListener and client interfaces to one stand-in ad network
// client, which logs what a screen would show.
using System;
using System.Collections.Generic;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Api {
	/// <summary>
	/// A banner that shows at its position once loaded.
	/// </summary>
	public class BannerView : AdEvents {
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
			client.CreateBannerView(adUnitId, adSize, position);
		}

		public void LoadAd(AdRequest request) {
			client.LoadAd(request);
		}

		public void Hide() {
			client.HideBannerView();
		}

		public void Destroy() {
			client.DestroyBannerView();
		}
	}

	/// <summary>
	/// A full-screen ad, shown on request once loaded.
	/// </summary>
	public class InterstitialAd : AdEvents {
		public InterstitialAd(string adUnitId) {
			client.CreateInterstitialAd(adUnitId);
		}

		public void LoadAd(AdRequest request) {
			client.LoadAd(request);
		}

		public bool IsLoaded() {
			return client.IsLoaded();
		}

		public void Show() {
			client.ShowInterstitial();
		}

		public void Destroy() {
			client.DestroyInterstitial();
		}
	}

	/// <summary>
	/// What an ad load asks for.
	/// </summary>
	public class AdRequest {
		internal readonly List<string> testDevices = new List<string>();

		/// <summary>
		/// Builds a request.
		/// </summary>
		public class Builder {
			readonly AdRequest request = new AdRequest();

			public Builder AddTestDevice(string deviceId) {
				request.testDevices.Add(deviceId);
				return this;
			}

			public AdRequest Build() {
				return request;
			}
		}
	}

	/// <summary>
	/// Size of a banner.
	/// </summary>
	public class AdSize {
		public static readonly AdSize Banner = new AdSize();
	}

	/// <summary>
	/// Why a load failed.
	/// </summary>
	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message;
	}
}

namespace GoogleMobileAds.Common {
	using GoogleMobileAds.Api;

	/// <summary>
	/// The events of an ad, raised by its client through IAdListener.
	/// </summary>
	public abstract class AdEvents : IAdListener {
		internal readonly AdNetworkClient client;

		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		protected AdEvents() {
			client = new AdNetworkClient(this);
		}

		void IAdListener.FireAdLoaded() {
			AdLoaded?.Invoke(this, EventArgs.Empty);
		}

		void IAdListener.FireAdFailedToLoad(string message) {
			AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = message });
		}

		void IAdListener.FireAdOpened() {
			AdOpened?.Invoke(this, EventArgs.Empty);
		}

		void IAdListener.FireAdClosing() {
		}

		void IAdListener.FireAdClosed() {
			AdClosed?.Invoke(this, EventArgs.Empty);
		}

		void IAdListener.FireAdLeftApplication() {
			AdLeftApplication?.Invoke(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// The stand-in ad network: a load with an empty unit id fails, any other loads; it logs what a
	/// screen would show, and the viewer closes a shown interstitial at once.
	/// </summary>
	internal class AdNetworkClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient {
		readonly IAdListener listener;
		string unitId;
		AdPosition? bannerPosition;
		bool loaded;

		public AdNetworkClient(IAdListener listener) {
			this.listener = listener;
		}

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) {
			unitId = adUnitId;
			bannerPosition = position;
		}

		public void CreateInterstitialAd(string adUnitId) {
			unitId = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			if (string.IsNullOrEmpty(unitId)) {
				listener.FireAdFailedToLoad("no ad unit id");
				return;
			}
			loaded = true;
			Debug.Log("Ad " + unitId + " loaded for test devices " + string.Join(", ", request.testDevices));
			listener.FireAdLoaded();
			if (bannerPosition != null) {
				ShowBannerView();
			}
		}

		public void ShowBannerView() {
			Debug.Log("Banner " + unitId + " shown at " + bannerPosition);
		}

		public void HideBannerView() {
			Debug.Log("Banner " + unitId + " hidden");
		}

		public void DestroyBannerView() {
			Debug.Log("Banner " + unitId + " destroyed");
		}

		public bool IsLoaded() {
			return loaded;
		}

		public void ShowInterstitial() {
			if (!loaded) {
				return;
			}
			loaded = false;
			Debug.Log("Interstitial " + unitId + " shown");
			listener.FireAdOpened();
			listener.FireAdClosed();
		}

		public void DestroyInterstitial() {
			loaded = false;
			Debug.Log("Interstitial " + unitId + " destroyed");
		}
	}
}
