/*
 * Shows one zone B ad image each time ShowAds is called, which the DialogQuit dialog does when it
 * opens. ShowAds first disables the collider, takes an entry from AppInAppGetter.GetGame_ZoneB,
 * and fetches any components that are still null. It shows the sprite and stores its id only when
 * connected and the entry has both a link and an image. Otherwise it switches the quit dialog to
 * its no-ad layout. HideAds turns off the renderer and collider, and a press opens the store page
 * for the stored id.
 */
using UnityEngine;

public class AppInAppAdsZoneB : MonoBehaviour {

	SpriteRenderer render;
	BoxCollider2D myColl;
	TestConnect Connect;

	public string linkConnect;

	float TimeDelay = 0;
	float timeRun = 0f;
	bool CheckShow = false;
	bool GetTimeDelay = false;
	bool IsLoadAds = false;
	bool Repeat = false;
	public float timeCheck = 0f;
	int indexTest = 0;
	// Use this for initialization
	void Awake () {
		Connect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();	
		render = GetComponent<SpriteRenderer>();
		myColl = GetComponent<BoxCollider2D>();
	}

    public void ResetTime()
	{
		CheckShow = false;
	}

	// Update is called once per frame
	void Update () {
	}

	void GetTimeDelayGame()
	{
		if(!GetTimeDelay && AppInAppGetter.TimeDelayImage_ZoneB > 0.0f)
		{
			TimeDelay = AppInAppGetter.TimeDelayImage_ZoneB ;
			GetTimeDelay = true;
		}
	}

	public void HideAds() {
		if (render == null) render = GetComponent<SpriteRenderer>();
		render.enabled = false;
		if (myColl == null) myColl = GetComponent<BoxCollider2D>();
		myColl.enabled = false;
	}

	public void ShowAds(){
		// The collider is disabled first so the previous id cannot be clicked unless a new valid
		// entry is shown.
		if(myColl != null) myColl.enabled = false;

		string site = string.Empty;
		Sprite imgSprite = null;
			
		GameInit game = AppInAppGetter.GetGame_ZoneB();
		if(game != null)
		{
			site = game.GetLink();
			imgSprite = game.GetImage();
		}
		// Each reference is fetched again only when it is null, for example when this method runs
		// before Awake has assigned it.
		if (Connect == null) Connect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
		if (render == null) render = GetComponent<SpriteRenderer>();
		if (myColl == null) myColl = GetComponent<BoxCollider2D>();

		if(Connect.Connected && site != null && site != string.Empty && imgSprite != null)
		{
			if (Connect.Connected) {
				render.sprite = imgSprite;
				myColl.enabled = true;
				linkConnect = site;
				render.enabled = true;
			}
			else {
				render.enabled = false;
			}
		}
		else{
			// This path runs when there is no entry, link or image, or no connection. It needs an
			// active object named DialogQuit, because Find does not return inactive objects.
			GameObject.Find ("DialogQuit").GetComponent<DialogQuit>().disableA();
		}
	}


	void OnEnable(){
	}

	void OnMouseDown(){
		Application.OpenURL("market://details?id=" + linkConnect);
	}
}
