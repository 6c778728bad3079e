/*
 * Keeps one banner and one interstitial in static fields shared across scenes; the first Awake
 * creates them and later instances reuse them. The static helpers show or hide the banner and show
 * the interstitial, and all of them do nothing in the editor. numAdsShow caps interstitials at
 * four while the process runs. Each close swaps in a freshly loading ad, so IsLoaded can become
 * true again.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class MyAdsManager : MonoBehaviour {
	private static BannerView bannerView;
	private static AdRequest request;
	public static InterstitialAd interstitial;
	
	private static string BANNERID = "YOUR_BANNER_AD_UNIT_ID";
	private static string INTERSTITITALID = "YOUR_INTERSTITIAL_AD_UNIT_ID";
	
	public static string myURL = "market://search?q=pub:Sample+Studio";
	
	/// <summary>
	/// Counts the interstitials shown; after four, no more are shown.
	/// </summary>
	private static int numAdsShow = 0;
	
	public static int GetNumAdsShow(){
		return numAdsShow;
	}
	
	public static void ShowMoreGame()
	{
		Application.OpenURL (myURL);
	}
	
	public static bool firstPlay;
	private static bool created;
	// Use this for initialization
	void Awake() {
		// Later instances, such as one in a reloaded scene, skip setup so no second banner is
		// created.
		if (bannerView != null) {
			return;
		}
		
		bannerView = new BannerView(BANNERID, AdSize.SmartBanner, AdPosition.Top);
		
		//Banner
		request = new AdRequest.Builder ().Build ();
		bannerView.LoadAd (request);
		
		//interstitial
		interstitial = new InterstitialAd(INTERSTITITALID);
		interstitial.OnAdClosed += HandleInterstitialClosed;
		
		AdRequest requestInterstatial = new AdRequest.Builder().Build();
		interstitial.LoadAd(requestInterstatial);
	}	
	
	
	void Start () {
		HideBanner ();
	}

	void NextScreen () {
		Application.LoadLevel ("Home");
	}
	
	// Update is called once per frame
	void Update () {
	}

	//static banner
	public static void ShowBanner(){
		if (Application.isEditor) {
			return;
		}
		bannerView.Show ();
	}
	public static void HideBanner(){
		if (Application.isEditor) {
			return;
		}
		bannerView.Hide ();
	}
	
	public static void ShowInterStitial(){
		if (Application.isEditor) {
			return;
		}
		// Example: after the fourth Show, numAdsShow is 4 and later calls do nothing. An ad that
		// is not yet loaded is not counted.
		if (numAdsShow < 4 && interstitial.IsLoaded()) {
			interstitial.Show ();
			numAdsShow++;
		}
	}
	
	/// <summary>
	/// Every new ad gets this handler, so every close triggers a reload. The closed ad is destroyed
	/// before the field is replaced.
	/// </summary>
	public void HandleInterstitialClosed(object sender, System.EventArgs args){
		interstitial.Destroy ();
		interstitial = new InterstitialAd(INTERSTITITALID);
		interstitial.OnAdClosed += HandleInterstitialClosed;
		
		AdRequest requestInterstatial = new AdRequest.Builder().Build();
		interstitial.LoadAd(requestInterstatial);
		Debug.Log ("close called");
	}

	void OnDestroy(){
		if (Application.isEditor) {
			return;
		}
	}
}
