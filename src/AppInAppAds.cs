/*
 * Shows a cross-promotion banner that displays one quarter of a downloaded ad sheet at a time,
 * moving to the next quarter once per second through InvokeRepeating. Each tick reads the zone AC
 * entry from AppInAppGetter, or the end entry when isFirst is false. It cuts the next quadrant
 * into a new sprite and pairs it with one comma-separated id from that entry's link. Update hides
 * the sprite, collider and background whenever TestConnect is missing or not connected. A mouse
 * press opens the store page for the current id.
 */
using UnityEngine;

public class AppInAppAds : MonoBehaviour {

	SpriteRenderer render;
	BoxCollider2D myColl;
	public SpriteRenderer renderBG;

	TestConnect Connect;

	public string linkConnect;

	public bool isFirst;

	float TimeDelay = 0;
	int numberToshow = 0;
	float timeRun = 0f;
	bool GetTimeDelay = false;
	bool IsLoadAds = false;

	// Use this for initialization
	void Awake () {

		if(GameObject.Find("LoadAdsApp") != null){
			Connect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();	
		}
		render = GetComponent<SpriteRenderer>();
		myColl = GetComponent<BoxCollider2D>();
		// The method is found by its string name, so this string has to match ShowAds exactly. A
		// zero delay makes the first call happen right away.
		InvokeRepeating("ShowAds", 0f, 1f );
	}

	public void ResetTime()
	{
		timeRun = 0f;
	}

	// Update is called once per frame
	void Update () {
		// Without a LoadAdsApp object there is no connection check, so the banner stays hidden.
		if((Connect == null || !Connect.Connected) && render.sprite != null)
		{
			render.sprite = null;
			myColl.enabled = false;
			renderBG.enabled = false;
		}
	}

	void GetTimeDelayGame()
	{
		if(!GetTimeDelay && AppInAppGetter.TimeDelayImage_ZoneAC > 0.0f)
		{
			TimeDelay = AppInAppGetter.TimeDelayImage_ZoneAC ;
			GetTimeDelay = true;
		}
	}

	void ShowAds(){
		if(!IsLoadAds)
		{
			string site = string.Empty;
			Sprite imgSprite = null;
			GameInit game;
			if(isFirst){

				game = AppInAppGetter.GetGame_ZoneAC();
			}
			else{
				game = AppInAppGetter.GetGame_ZoneACEnd();
			}
			if(game != null)
			{
				site = game.GetLink();
				imgSprite = game.GetImage();
			}
			if(Connect != null && Connect.Connected && site != null && site != string.Empty && imgSprite != null)
			{
				renderBG.enabled = true;
				// The quadrant made on the last call is replaced, so it is released.
				if(numberToshow > 0) Destroy(render.sprite);
				// numberToshow starts at 0, so the first call skips the Destroy above. After that
				// it runs 1, 2, 3, 4 and then wraps, because the increment to 5 is reset to 1.
				numberToshow ++;
				if(numberToshow == 5) numberToshow = 1;
				Texture2D tex = imgSprite.texture;
				// The link must hold at least four comma-separated ids. Texture rects start at the
				// bottom-left, so quadrants 1 and 2 are the bottom row and 3 and 4 the top row. On
				// a 512x512 sheet, quadrant 2 is Rect(256,0,256,256), the bottom-right tile, and
				// it pairs with link[3]. The top-left tile, quadrant 3, pairs with link[0].
				string[] link = site.Split(new string[]{","},System.StringSplitOptions.None);
				if(numberToshow == 1)
				{
					render.sprite = Sprite.Create(tex, new Rect(0,0,tex.width /2, tex.height/2), new Vector2(0.5f,0.5f));
					linkConnect = link[2];
				}
				else if(numberToshow == 2)
				{
					render.sprite = Sprite.Create(tex, new Rect(tex.width /2,0,tex.width /2, tex.height/2), new Vector2(0.5f,0.5f));
					linkConnect = link[3];
				}
				else if(numberToshow == 3)
				{
					render.sprite = Sprite.Create(tex, new Rect(0,tex.height /2,tex.width /2, tex.height/2), new Vector2(0.5f,0.5f));
					linkConnect = link[0];
				}
				else if(numberToshow == 4)
				{
					render.sprite = Sprite.Create(tex, new Rect(tex.width /2,tex.height /2,tex.width /2, tex.height/2), new Vector2(0.5f,0.5f));
					linkConnect = link[1];
				}
				// The collider is enabled only after a sprite is set, so OnMouseDown can only fire
				// over a visible ad.
				myColl.enabled = true;
			}
		}
	}
	void LoadRepeat(){

		IsLoadAds = false;
		ShowAds();
	}
	void OnMouseDown(){
		Application.OpenURL("market://details?id=" + linkConnect);
	}
}
