using UnityEngine;

public class FullScreen : MonoBehaviour {

	public bool EnableBanner = true;
	public GameObject dialogQuit;

	// Use this for initialization
	void Start () {
		if (EnableBanner)
		{
			MyAdsManager.ShowBanner();
		}
	}

	// Update is called once per frame
	void Update () {
		// The back key pauses the game and opens the quit dialog; its ContinueGame and QuitGame
		// undo the pause.
		if (Input.GetKeyDown(KeyCode.Escape) && !dialogQuit.activeSelf)
		{
			Time.timeScale = 0;
			AudioListener.pause = true;
			MyAdsManager.HideBanner();
			dialogQuit.SetActive(true);
		}
	}
}
