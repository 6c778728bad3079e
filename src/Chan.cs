/*
 * Finishes a step when this dragged item touches the object named like Target. It stops the sound
 * and both hand animators, spawns particles, closes the bubble, sets the face to SLEEP, snaps the
 * item to a fixed spot and removes its DrapItem. After 1.1 s, Active plays the sleep sound,
 * enables ItemManager and the BTNext animator, and removes this script.
 */
using UnityEngine;

public class Chan : MonoBehaviour { //Chan

	public BabyState BabyStateCtrl;
	public BabyThink BabyThinkCtrl;
	public GameObject Target;
	public GameObject particles;

	public GameObject BTNext;

	public GameObject Ban;

	public Animator[] handAnimator;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.name == Target.name){
			GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().StopAudioEffect ();
			handAnimator[0].enabled = false;
			handAnimator[1].enabled = false;
			
			Instantiate (particles);
			BabyThinkCtrl.CloseThink();
			BabyStateCtrl.state = BabyState.FaceState.SLEEP;
			
			GetComponent<DrapItem>().StopMove();
			collider2D.enabled = false;
			transform.position = new Vector3 (1.433f, -1.1f, 0f);
			transform.localScale = new Vector3 (1f, 1f, 1f);
			Destroy(GetComponent<DrapItem>());
			Invoke("Active", 1.1f);
		}
	}
	void Active(){
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioSleep ();

		GetComponent<ItemManager> ().enabled = true;
		BTNext.GetComponent<Animator> ().enabled = true;

		Destroy (GetComponent<Chan> ());
	}
	
}
