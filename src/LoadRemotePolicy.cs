using UnityEngine;
using System.Collections;
using System.Xml;

/// <summary>
/// Loading policy read by Loading; keeps Loading's own defaults until the server answers.
/// </summary>
public class LoadRemotePolicy : MonoBehaviour {

	public string LinkServer;

	public int loadTime = 5;
	public int showTime = 2;
	public int caseToUse = 2;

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
			// Children in order: loadTime, showTime, caseToUse.
			XmlNodeList data = xmlDoc.ChildNodes[1].ChildNodes;
			loadTime = int.Parse(data[0].InnerText);
			showTime = int.Parse(data[1].InnerText);
			caseToUse = int.Parse(data[2].InnerText);
		}
	}
}
