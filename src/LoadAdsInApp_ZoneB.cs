/*
 * Loads zone B ads. The XML reply's first data child is a comma-separated id list, and the second
 * is the URL of one sheet holding four quadrant images. The sheet is downloaded once. setImage
 * then pushes one entry per id, pairing id k with quadrant k, and passes "NONE" to ParseDataGame
 * so the remaining ids reuse the cut sprites without downloading again. Replies of 1000 characters
 * or more are ignored.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using System.Collections.Generic;

public class LoadAdsInApp_ZoneB : MonoBehaviour {

	public string LinkServer;

	private string XmlData = string.Empty;

	float TimeRequest = 0f;
	float timeRun = 0f;
	bool Requested = false;

	Sprite mySprite;
	Sprite[] mSprites;
	string GooglePlayID;
	string ImageLink;
	bool IsRequest = false;
	bool CountTime;

	// AC
	string linkID;
	string linkImg;
	string[] ListDatagame;
	int indexGame = 0;
	// Use this for initialization
	void Awake () {
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	}

	void Start(){
		RequestFromServer();
	}

	public void RequestFromServer(){
		WWW www = new WWW(LinkServer);
		StartCoroutine(WaitForRequestData(www));
	}
	IEnumerator WaitForRequestData(WWW www) {
		yield return www;
		if (www.error == null)
		{
			XmlData = www.text;
			// Only replies shorter than 1000 characters are parsed.
			if(XmlData.Length < 1000)
			{
				ParseDataServer(XmlData);
			}
		} 
	}
	IEnumerator WaitForGetImage(WWW www) {
		yield return www;
		Debug.Log (www);
		if (www.error == null)
		{
			Texture2D tex = www.texture;
			// Rects start at the bottom-left, so index 0 is the top-left tile, 1 the top-right, 2
			// the bottom-left and 3 the bottom-right. On a 256x256 sheet, mSprites[1] is
			// Rect(128,128,128,128).
			mSprites = new Sprite[4];
			mSprites[2] = Sprite.Create(tex, new Rect(0,0,tex.width/2,tex.height/2), new Vector2(0.5f,0.5f));
			mSprites[3] = Sprite.Create(tex, new Rect(tex.width/2,0,tex.width/2,tex.height/2), new Vector2(0.5f,0.5f));
			mSprites[0] = Sprite.Create(tex, new Rect(0,tex.height/2,tex.width/2,tex.height/2), new Vector2(0.5f,0.5f));
			mSprites[1] = Sprite.Create(tex, new Rect(tex.width/2,tex.height/2,tex.width/2,tex.height/2), new Vector2(0.5f,0.5f));
		}
		// Runs on failure too; the ids are then pushed without an image.
		setImage ();
	}
	
	void setImage () {
		// Quadrant k goes with id k. If the download failed, mSprites stays null and each entry
		// gets a null image, which the ad view treats as no ad.
		AppInAppGetter.PushGame_ZoneB(linkID, mSprites != null ? mSprites[indexGame] : null);
		indexGame ++;
		// The chain runs synchronously through ParseDataGame("NONE"). With three ids, id0 is
		// pushed after the download, then id1 and id2 immediately, and it stops when indexGame
		// reaches 3.
		if (indexGame < ListDatagame.Length) ParseDataGame("NONE");
	}

	void ParseDataServer(string data){
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml(data);
		
		string st_image = xmlDoc.ChildNodes[1].ChildNodes[0].InnerText;
		// A trailing comma would produce an empty last id, which the ad view rejects.
		ListDatagame = st_image.Split(new char[] {','});
		AppInAppGetter.SetLengthGameZoneB(ListDatagame.Length);


		ParseDataGame(xmlDoc.ChildNodes[1].ChildNodes[1].InnerText);
	}

	public void ParseDataGame(string imageUrl){
		linkID = ListDatagame[indexGame];
		if (imageUrl == "NONE") setImage ();
		else {
			WWW www = new WWW(imageUrl);
			StartCoroutine(WaitForGetImage (www));
		}
	}
}
