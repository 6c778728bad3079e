using UnityEngine;
using System.Collections;

/// <summary>
/// Asks LinkServer once on Start; Connected turns true when the answer comes back without error.
/// </summary>
public class TestConnect : MonoBehaviour {

	public string LinkServer;

	public bool Connected = false;

	// Use this for initialization
	void Start () {
		WWW www = new WWW(LinkServer);
		StartCoroutine(WaitForConnect(www));
	}

	IEnumerator WaitForConnect(WWW www) {
		yield return www;
		Connected = www.error == null;
	}

	public bool InternetConnect(){
		return Application.internetReachability != NetworkReachability.NotReachable;
	}
}
