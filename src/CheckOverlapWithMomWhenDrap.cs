/*
 * Ends the drag of this object when it reaches the object named like TargetDrap. It plays the
 * smile sound, removes HelpEnd, sets the mother animator to state 1 and starts the Khanquangco
 * chain on BabyState.
 */
using UnityEngine;

public class CheckOverlapWithMomWhenDrap : MonoBehaviour {

	public GameObject TargetDrap;
	public GameObject HelpEnd;
	public BabyState BabyStateCtr;
	public GameObject Mom;
	// Use this for initialization
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	//Check Overlap With MOM
	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.name == TargetDrap.name){
			GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioSmile ();
			Destroy(HelpEnd);
			GetComponent<DrapItem>().StopMove();
			Mom.GetComponent<Animator>().SetInteger("state", 1);
			BabyStateCtr.SendMessage ("AwakeStateCryForThinkKhanquangco", SendMessageOptions.DontRequireReceiver);
			collider2D.enabled = false;
			// Fixes this object in a tilted pose beside the mother, and turns off the drag script
			// so it stays there.
			transform.position = new Vector3(-0.733f, -0.427f, 0f);
			transform.rotation = Quaternion.Euler(new Vector3(0,0,-30f));
			BabyStateCtr.state = BabyState.FaceState.SMILE;
			GetComponent<DrapItem>().enabled = false;
			
			Destroy (GetComponent<CheckOverlapWithMomWhenDrap> ());
		}
	}
}
