/*
 * Handles the item that goes to the mouth. On touching the object named like Target, it plays the
 * eat sound, starts its own animator, snaps onto Target and shows the DRINK face. Four seconds
 * later, Kill smiles, shows VetbanMieng and hands off to the Khangiay chain.
 */
using UnityEngine;

public class CheckOverlapNhoWithMouth : MonoBehaviour {
	//CheckOverlapItemwithmouth
	public BabyState BabyStateCtrl;
	public BabyThink BabyThinkCtrl;
	public GameObject Target;

	public GameObject VetbanMieng;

	public GameObject particles;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.name == Target.name){
			GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().StopAudioEffect ();
			GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioEat ();
			GetComponent<Animator>().enabled = true;
			BabyThinkCtrl.CloseThink();
			BabyStateCtrl.state = BabyState.FaceState.DRINK;
			transform.position = Target.transform.position;
			GetComponent<DrapItem>().StopMove();
			collider2D.enabled = false;
			Invoke("Kill", 4f);
		}		
	}
	void Kill(){
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().StopAudioEffect ();
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioSmile ();
		Instantiate (particles);
		
		BabyStateCtrl.state = BabyState.FaceState.SMILE;
		
		VetbanMieng.SetActive(true);
		
		// The item is destroyed right after, so the next step is scheduled on BabyState, which
		// outlives it.
		BabyStateCtrl.SendMessage("AwakeStateCryForKhangiay", SendMessageOptions.DontRequireReceiver);
		Destroy(gameObject);
	}
}
