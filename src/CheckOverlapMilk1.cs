/*
 * Handles the first milk item. On touching the object named like Target, it plays the drink sound,
 * sets the mother animator to state 3, fixes the item in a tilted pose in front at sorting order
 * 6, and shows the DRINK face. Four seconds later, Kill plays the smile, sets the mother to state
 * 1 and passes control to the next chain.
 */
using UnityEngine;

public class CheckOverlapMilk1 : MonoBehaviour { //Milk 1 

	public Animator AnimatorMom; 
	public BabyState BabyStateCtrl;
	public BabyThink BabyThinkCtrl;
	public GameObject Target;
	public GameObject particles;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.name == Target.name){
			GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().StopAudioEffect ();
			GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioDrink ();
			BabyThinkCtrl.CloseThink();
			AnimatorMom.SetInteger ("state", 3);
			transform.localScale = new Vector3 (0.8f, 0.8f, 1f);
			transform.position = new Vector3(-0.68f, -0.256f, 3f);
			transform.rotation = Quaternion.Euler (new Vector3 (0, 0, -35f));
			renderer.sortingOrder = 6;
			
			BabyStateCtrl.state = BabyState.FaceState.DRINK;
			GetComponent<DrapItem>().StopMove();
			collider2D.enabled = false;
			// The collider is off, so no second contact can restart the 4 s drink.
			Invoke("Kill", 4f);
		}		
	}
	void Kill(){
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().StopAudioEffect ();
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioSmile ();
		Instantiate (particles);
		
		AnimatorMom.SetInteger("state", 1);
		
		BabyStateCtrl.state = BabyState.FaceState.SMILE;
		// Starts the next crying and request by name. DontRequireReceiver keeps a missing method
		// from logging an error.
		BabyStateCtrl.SendMessage("AwakeStateCryForEatNho", SendMessageOptions.DontRequireReceiver);
		Destroy(gameObject);
	}	
}
