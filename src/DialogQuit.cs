using UnityEngine;


public class DialogQuit : MonoBehaviour {

	public GameObject rateButt, bg1, bg2, frames, no1, no2, yes1, yes2, img1, img2;

	TestConnect Connect;
	// Use this for initialization
	void Start () {
	}

	void Awake()
	{
		Connect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
		if (Connect.Connected) {
			bg2.SetActive(false);
			bg1.SetActive(true);
			rateButt.SetActive(true);
			frames.SetActive(true);
			no1.SetActive(true);
			yes1.SetActive(true);
			no2.SetActive(false);
			yes2.SetActive(false);
			img1.SetActive(true);
			img2.SetActive(true);
		}
		else {
			rateButt.SetActive(false);
			bg1.SetActive(false);
			bg2.SetActive(true);
			frames.SetActive(false);
			no1.SetActive(false);
			yes1.SetActive(false);
			no2.SetActive(true);
			yes2.SetActive(true);
			img1.SetActive(false);
			img2.SetActive(false);
		}
	}

	void OnEnable(){
		if (Connect.Connected) {
			bg2.SetActive(false);
			bg1.SetActive(true);
			rateButt.SetActive(true);
			frames.SetActive(true);
			no1.SetActive(true);
			yes1.SetActive(true);
			no2.SetActive(false);
			yes2.SetActive(false);
			img1.SetActive(true);
			img2.SetActive(true);
			AppInAppAdsZoneB s = (AppInAppAdsZoneB) img1.GetComponent(typeof(AppInAppAdsZoneB));
			s.ShowAds();
			AppInAppAdsZoneB f = (AppInAppAdsZoneB) img2.GetComponent(typeof(AppInAppAdsZoneB));
			f.ShowAds();
		}
		else {
			rateButt.SetActive(false);
			bg1.SetActive(false);
			bg2.SetActive(true);
			frames.SetActive(false);
			no1.SetActive(false);
			yes1.SetActive(false);
			no2.SetActive(true);
			yes2.SetActive(true);
			if (img1.activeSelf){
				AppInAppAdsZoneB s = (AppInAppAdsZoneB) img1.GetComponent(typeof(AppInAppAdsZoneB));
				s.disableShit();
			}
			if (img2.activeSelf) {
				AppInAppAdsZoneB s = (AppInAppAdsZoneB) img2.GetComponent(typeof(AppInAppAdsZoneB));
				s.disableShit();
			}
			img1.SetActive(false);
			img2.SetActive(false);
		}
	}

	public void disableA(){
		rateButt.SetActive(false);
		bg1.SetActive(false);
		bg2.SetActive(true);
		frames.SetActive(false);
		no1.SetActive(false);
		yes1.SetActive(false);
		no2.SetActive(true);
		yes2.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void QuitGame(){
		AudioListener.pause = false;
		Time.timeScale = 1;
		Application.Quit();
	}
	
	public void ContinueGame(){
		AudioListener.pause = false;
		Time.timeScale = 1;
		if(GameObject.Find("Main Camera").GetComponent<FullScreen>().EnableBanner)
		{
			// For ads 
			MyAdsManager.ShowBanner();
		}
		gameObject.SetActive(false);
	}
	
	
	public static string myURL = "net.veldevik.NewbornBabyBedTime";
	public void MoreGame(){
		#if !UNITY_WP8
		Application.OpenURL("market://details?id=" + myURL);
		#endif
	}

	public void OtherGame(){
		MyAdsManager.ShowMoreGame();
	}
}
