/*
 * A clickable button that switches its ItemManager to the next item, plays a random praise sound
 * and the mom's finish sound, and grows on hover. When isEnd is set and the connection is up, the
 * first click hides the banner and opens menu1 and menu2. It also clears FullScreen's
 * EnableBanner, so DialogQuit.ContinueGame will not show the banner again. showEndOnce limits this
 * to one attempt per instance, even if the connection was down at that moment.
 */
using UnityEngine;

public class ButtonChangeItem : MonoBehaviour {
	public ItemManager Item;
	public GameObject menu1;
	public GameObject menu2;
	public bool isEnd;

	private TestConnect Connect;
	bool showEndOnce = true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseUpAsButton(){
		
		if(isEnd && showEndOnce)
		{
			showEndOnce = false;
			Connect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
			if(Connect.Connected)
			{
				// For ads 
				MyAdsManager.HideBanner();
				GameObject.Find("Main Camera").GetComponent<FullScreen>().EnableBanner = false;
				menu1.SetActive(true);
				menu2.SetActive(true);
			}
		}

		// The end-menu branch above runs before this check, so it still fires while paused, but
		// the item change and sounds do not.
		if(Time.timeScale == 0) return;

		// Random am thanh tamquattuongdai
		if(Random.Range(0,2) == 0)
		{
			GameObject.Find ("BG").GetComponent<Sound>().PlayAudioBeautyful();
		}

		// Mom goang
		GameObject.Find("Mom").GetComponent<SoundNPC>().PlayAudioFinishAction();

		// Resets the hover scale so the button does not stay enlarged after the click.
		transform.localScale = new Vector3(1f,1f,1f);
		Item.ChangeItem();
	}

	void OnMouseEnter(){
		transform.localScale = new Vector3(1.1f,1.1f,1f);
	}
	void OnMouseExit(){
		transform.localScale = new Vector3(1f,1f,1f);
	}
}
