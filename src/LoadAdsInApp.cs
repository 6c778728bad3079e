/*
 * Downloads the zone AC ad data from LinkServer in Start and keeps this object alive across scene
 * loads. The XML reply's first four child values give the AC ids and sheet URL, then the end ids
 * and sheet URL. Each pair is joined as "ids###url" and then split on '|', and the image for the
 * first entry is downloaded. The resulting sprite is pushed into AppInAppGetter, or an empty entry
 * is pushed when the download fails.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

public class LoadAdsInApp : MonoBehaviour {

	public string LinkServer;

	private string XmlData = string.Empty;

	float TimeRequest = 0f;
	float timeRun = 0f;
	bool Requested = false;

	string GooglePlayID;
	string ImageLink;
	bool IsRequest = false;
	bool CountTime;

	// AC
	string linkID;
	string linkImg;

	string[] ListDatagame;

    string[] ListDatagameEnd;
	string linkIDEnd;
	string linkImgEnd;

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
		WWW www = new WWW( LinkServer );
		StartCoroutine(WaitForRequestData(www));
	}
	/// <summary>
	/// Hands the reply's zone AC ids and sheet, then its end ids and sheet, to ParseDataServer and
	/// ParseDataServerEnd.
	/// </summary>
	IEnumerator WaitForRequestData(WWW www) {
		yield return www;
		if (www.error == null)
		{

			XmlData = www.text;
			XmlDocument xmlDoc = new XmlDocument();
			// With a null resolver, LoadXml does not fetch external DTDs or entities.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(XmlData);
			// ChildNodes[1] skips the first top-level node, such as an XML declaration, so the
			// reply must have a node before the data root.
			XmlNodeList data = xmlDoc.ChildNodes[1].ChildNodes;
			ParseDataServer(data[0].InnerText, data[1].InnerText);
			ParseDataServerEnd(data[2].InnerText, data[3].InnerText);
		} 
	}

	IEnumerator WaitForGetImage(WWW www) {
		yield return www;
		if (www.error == null)
		{
			Texture2D tex = www.texture;
			Sprite mySprite = Sprite.Create(tex, new Rect(0,0,tex.width,tex.height), new Vector2(0.5f,0.5f));
			// linkID is read from the field when the download finishes, and it holds the id set by
			// ParseDataGame.
			AppInAppGetter.PushGame_ZoneAC(linkID, mySprite);
		}
		else{
			// On failure the entry gets an empty link, and the ad views reject empty links.
			AppInAppGetter.PushGame_ZoneAC(string.Empty, null);
		}
	}

	public void ParseDataServerEnd(string gifID1, string gifimg1){
		// The appended '|' leaves an empty last element. Ids "a,b,c,d" with sheet U become
		// ["a,b,c,d###U", ""], so the length is 2 while only element 0 is used.
		ListDatagameEnd = (gifID1 + "###" + gifimg1+ "|").Split(new char[] {'|'});
		AppInAppGetter.SetLengthGameZoneACEnd(ListDatagameEnd.Length);
		ParseDataGameEnd ();
	}
	public void ParseDataGameEnd()
	{
		string[] theDataImagegame = ListDatagameEnd[0].Split(new string[] {"###"}, System.StringSplitOptions.None);
		linkIDEnd = theDataImagegame[0];
		linkImgEnd = theDataImagegame[1];
		WWW www = new WWW(theDataImagegame[1]);
		StartCoroutine(WaitForGetImageEnd(www));
	}
	IEnumerator WaitForGetImageEnd(WWW www) {
		yield return www;
		if (www.error == null)
		{
			Texture2D tex = www.texture;
			Sprite mySprite = Sprite.Create(tex, new Rect(0,0,tex.width,tex.height), new Vector2(0.5f,0.5f));
			AppInAppGetter.PushGame_ZoneACEnd (linkIDEnd, mySprite);
		}
		else{
			AppInAppGetter.PushGame_ZoneACEnd(string.Empty, null);
		}
	}

	public void ParseDataServer(string gifID1, string gifimg1){
		// Fixes the zone AC delay at 2. AppInAppAds.GetTimeDelayGame reads this value.
		AppInAppGetter.TimeDelayImage_ZoneAC = 2;

		ListDatagame = (gifID1 + "###" + gifimg1+ "|").Split(new char[] {'|'});

		AppInAppGetter.SetLengthGameZoneAC(ListDatagame.Length);

		ParseDataGame();
	}

	public void ParseDataGame(){
		string[] theDataImagegame = ListDatagame[indexGame].Split(new string[] {"###"}, System.StringSplitOptions.None);
		linkID = theDataImagegame[0];
		linkImg = theDataImagegame[1];
		// indexGame advances after each request, but ParseDataServer starts only one request.
		indexGame ++;
		WWW www = new WWW(theDataImagegame[1]);

		StartCoroutine(WaitForGetImage(www));
	}
}
