/*
 * A clickable step that runs once when clicked while unpaused. It destroys the help hint, swaps
 * the effect sound for the smile sound, and sets nextCtrl to SMILE. It then disables its own
 * collider, hides bongtoi, shows anhsangden and messages nextCtrl to continue.
 */
using UnityEngine;

public class Den : MonoBehaviour {

	public GameObject bongtoi,anhsangden;

	public BabyState nextCtrl;

	public GameObject Help;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseUpAsButton(){
		
		if(Time.timeScale == 0) return;
		Destroy(Help);
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().StopAudioEffect();

		GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioSmile();

		nextCtrl.state = BabyState.FaceState.SMILE;
		// The BG object is optional, so the click sound plays only when it exists.
		if(GameObject.Find ("BG") != null)
		{
			GameObject.Find ("BG").GetComponent<Sound>().PlayAudioClick();
		}
		collider2D.enabled = false;
		bongtoi.SetActive(false);
		anhsangden.SetActive(true);
		// DontRequireReceiver means no error is raised if nextCtrl has no method with this name.
		nextCtrl.SendMessage ("AwakeStateCryForThinkAo",SendMessageOptions.DontRequireReceiver);
		
	}
}
