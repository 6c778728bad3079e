/*
 * Shows a loading screen, then loads the scene stored under the PlayerPrefs key Scene. Its timing
 * comes from LoadRemotePolicy on LoadAdsApp. caseToUse picks the flow. Case 1 hides Canvas, may
 * show an ad, then counts loadTime seconds. Case 2 counts seconds and, from showTime on, leaves
 * early once an interstitial is ready. Case 3 shows a ready ad at once and leaves.
 */
using UnityEngine;

public class Loading : MonoBehaviour {
	private GameObject canvasPause;
	
	/// <summary>
	/// Defaults that Start replaces with the remote policy values.
	/// </summary>
	int loadTime = 5;
	int showTime = 2;
	int caseToUse = 2;

	int timeSpend = -1; 

	// Use this for initialization
	void Start () {
		MyAdsManager.HideBanner ();

		loadTime = GameObject.Find ("LoadAdsApp").GetComponent<LoadRemotePolicy> ().loadTime;
		showTime = GameObject.Find ("LoadAdsApp").GetComponent<LoadRemotePolicy> ().showTime;
		caseToUse = GameObject.Find ("LoadAdsApp").GetComponent<LoadRemotePolicy> ().caseToUse;

		GameObject.Find("ImageLoad").GetComponent<Animator>().enabled = false;
		switch (caseToUse)
		{
		case 1:
			timeSpend = 0;
			docase1();
			break;
		case 2:
			timeSpend = -1;
			docase2();
			break;
		case 3:
			timeSpend = -1;
			docase3();
			break;
		}
	}

	private void loadingCase(){
		timeSpend ++;
		Debug.Log ("timer "+timeSpend);
		// Case 1 starts at 0 and ticks each second, so with loadTime 5 the fifth tick loads the
		// next scene.
		if (timeSpend >= loadTime){
			CancelInvoke();
			Next();
		}
	}

	public  void startCaseone(){
		canvasPause.SetActive (true);

		// Example: loadTime 5 gives an animator speed of 0.4.
		float animationShow = 2.0f / loadTime;
		Debug.Log ("animationShow "+ animationShow);
		
		GameObject.Find("ImageLoad").GetComponent<Animator>().speed = animationShow;
		GameObject.Find("ImageLoad").GetComponent<Animator>().enabled = true;
	
		InvokeRepeating("loadingCase", 1.0f, 1.0f);
	}

	private void docase1(){
		canvasPause = GameObject.Find ("Canvas");
		canvasPause.SetActive (false);

		// The same limit of four that MyAdsManager.ShowInterStitial enforces.
		if (MyAdsManager.GetNumAdsShow() < 4)
		{
			Debug.Log ("MyAdsManager.interstitial.IsLoaded()  " +MyAdsManager.interstitial.IsLoaded());
			if (MyAdsManager.interstitial.IsLoaded())
			{
				Invoke("startCaseone",0.5f);
				MyAdsManager.ShowInterStitial();
			}
			else
			{
				startCaseone();
			}
		}
		else
		{		
			startCaseone();
		}
	}

	private void docase2(){
		// When loadTime is 0, this float division gives infinity rather than an exception, and the
		// branch below leaves at once.
		float animationShow = 2.0f / loadTime;

		GameObject.Find("ImageLoad").GetComponent<Animator>().speed = animationShow;
		GameObject.Find("ImageLoad").GetComponent<Animator>().enabled = true;

		if (loadTime == 0)
		{
			if (MyAdsManager.GetNumAdsShow() < 4)
			{
				if (MyAdsManager.interstitial.IsLoaded())
				{   
					CancelInvoke();
					Next();
					MyAdsManager.ShowInterStitial();
				}
				else
				{
					Next();
				}
			}
			else
			{
				Next();
			}
		}
		else
		{
			// Called directly once so timeSpend is 0 before the repeat.
			doLoadingCount();
			InvokeRepeating("doLoadingCount", 1, 1);
		}

	}

	private void docase3(){
		GameObject.Find ("Canvas").SetActive (false);
		if (MyAdsManager.GetNumAdsShow() < 4)
		{
			if (MyAdsManager.interstitial.IsLoaded())
			{   
				MyAdsManager.ShowInterStitial();
			}
		}
		// Runs whether or not an ad was shown.
		Next ();
	}

	// Update is called once per frame
	void Update () {
	}
	
	void ShowInterStitial(){
		// The next scene is requested before the ad is shown, and CancelInvoke stops
		// doLoadingCount from ticking again.
		if (MyAdsManager.GetNumAdsShow() < 4 && MyAdsManager.interstitial.IsLoaded ()) {
			CancelInvoke();
			Next ();
			MyAdsManager.ShowInterStitial();
		}
	}
	
	void doLoadingCount(){
		// Example with loadTime 5 and showTime 2: ticks 2, 3 and 4 try for an ad, and if none is
		// ready, tick 5 loads the next scene.
		timeSpend++;
		
		if (timeSpend >= loadTime)
		{
			Debug.Log ("Done Loading");
			CancelInvoke();
			Next ();
		}
		
		// Only before loadTime: the final tick leaves without an ad.
		else if (timeSpend >= showTime)
		{
			ShowInterStitial();
		}
	}

	/// <summary>
	/// A missing key reads as 0 and goes to SelectScreen. Values outside 0 to 7 load nothing.
	/// </summary>
	public void Next () {
		if (PlayerPrefs.GetInt("Scene") == 0)
		{
			Application.LoadLevel("SelectScreen");		
		}
		else if (PlayerPrefs.GetInt("Scene")==1){
				Application.LoadLevel("Play1");
		}
		else if (PlayerPrefs.GetInt("Scene")==2){
				Application.LoadLevel("Play2");
		}
		else if (PlayerPrefs.GetInt("Scene")==3){
				Application.LoadLevel("Play3");
		}
		else if (PlayerPrefs.GetInt("Scene")==4){
				Application.LoadLevel("Play4");
		}
		else if (PlayerPrefs.GetInt("Scene")==5){
				Application.LoadLevel("Play5");
		}
		else if (PlayerPrefs.GetInt("Scene")==6){
			Application.LoadLevel("Man6");
		}
		else if (PlayerPrefs.GetInt("Scene")==7){
			Application.LoadLevel("Minigame");
		}
	}
	
	void OnDestroy(){

	}
}
