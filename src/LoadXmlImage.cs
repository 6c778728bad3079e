using UnityEngine;
using System.Collections;
using System.Xml;

/// <summary>
/// Reads the promo XML (ids and image URLs of the first and the end promo) and loads both images.
/// </summary>
public class LoadXmlImage : MonoBehaviour {

	public string LinkServer;

	public Sprite mySprite;
	public string GooglePlayId;
	public Sprite mySpriteEnd;
	public string GooglePlayIdEnd;

	// Use this for initialization
	void Start () {
		WWW www = new WWW(LinkServer);
		StartCoroutine(WaitForRequestData(www));
	}

	IEnumerator WaitForRequestData(WWW www) {
		yield return www;
		if (www.error == null)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(www.text);
			// Children in order: promo id, its image URL, end promo id, its image URL.
			XmlNodeList data = xmlDoc.ChildNodes[1].ChildNodes;
			GooglePlayId = data[0].InnerText;
			GooglePlayIdEnd = data[2].InnerText;
			StartCoroutine(WaitForGetImage(new WWW(data[1].InnerText), false));
			StartCoroutine(WaitForGetImage(new WWW(data[3].InnerText), true));
		}
	}

	IEnumerator WaitForGetImage(WWW www, bool isEnd) {
		yield return www;
		if (www.error == null)
		{
			Texture2D tex = www.texture;
			Sprite sprite = Sprite.Create(tex, new Rect(0,0,tex.width,tex.height), new Vector2(0.5f,0.5f));
			if (isEnd) mySpriteEnd = sprite;
			else mySprite = sprite;
		}
	}
}
