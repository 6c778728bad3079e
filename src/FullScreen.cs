using UnityEngine;

public class FullScreen : MonoBehaviour {

	public bool EnableBanner = true;

	// Use this for initialization
	void Start () {
		if (EnableBanner)
		{
			MyAdsManager.ShowBanner();
		}
	}
}
