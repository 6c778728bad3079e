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
			img1.GetComponent<AppInAppAdsZoneB>().ShowAds();
			img2.GetComponent<AppInAppAdsZoneB>().ShowAds();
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
				img1.GetComponent<AppInAppAdsZoneB>().HideAds();
			}
			if (img2.activeSelf) {
				img2.GetComponent<AppInAppAdsZoneB>().HideAds();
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
