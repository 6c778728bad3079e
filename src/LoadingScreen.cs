/*
 * Hides the banner on start. Next maps the PlayerPrefs Scene value to a level, using the Man1 to
 * Man5 names where Loading.Next uses Play1 to Play5.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour {	
	// Use this for initialization
	void Start () {
		MyAdsManager.HideBanner();		
	}
	
	
	void ShowInterStitial(){
		MyAdsManager.ShowInterStitial();
	}
	
	// Update is called once per frame
	void Update () {

	}

	//Next
	void Next () {
		// A missing key reads as 0. Values below 0 or above 7 load nothing.
		if (PlayerPrefs.GetInt("Scene") == 0)
		{
			Application.LoadLevel("SelectScreen");		
		}
		else if (PlayerPrefs.GetInt("Scene")==1){
			Application.LoadLevel("Man1");
		}
		else if (PlayerPrefs.GetInt("Scene")==2){
			Application.LoadLevel("Man2");
		}
		else if (PlayerPrefs.GetInt("Scene")==3){
			Application.LoadLevel("Man3");
		}
		else if (PlayerPrefs.GetInt("Scene")==4){
			Application.LoadLevel("Man4");
		}
		else if (PlayerPrefs.GetInt("Scene")==5){
			Application.LoadLevel("Man5");
		}
		else if (PlayerPrefs.GetInt("Scene")==6){
			Application.LoadLevel("Man6");
		}
		else if (PlayerPrefs.GetInt("Scene")==7){
			Application.LoadLevel("Minigame");
		}
	}
}
