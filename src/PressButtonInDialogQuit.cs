using UnityEngine;

/// <summary>
/// Forwards a click to OJReceive as the named message.
/// </summary>
public class PressButtonInDialogQuit : MonoBehaviour {

	public string mess;
	public GameObject OJReceive;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		// A misspelled mess fails silently.
		OJReceive.SendMessage(mess, SendMessageOptions.DontRequireReceiver);
	}
}
