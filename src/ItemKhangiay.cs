/*
 * Handles the Khangiay item. On touching the object named like Target, it plays its sound, starts
 * its own animator, snaps onto Target and sets the default smile. Three seconds later, Kill smiles
 * with particles, removes VetbanMieng and starts the DrinkMilk2 chain.
 */
using UnityEngine;

public class ItemKhangiay : MonoBehaviour {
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
			GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudiolaumui ();
			GetComponent<Animator>().enabled = true;
			BabyThinkCtrl.CloseThink();
			BabyStateCtrl.state = BabyState.FaceState.SMILE_DEFAULT;
			transform.position = Target.transform.position;
			GetComponent<DrapItem>().StopMove();
			collider2D.enabled = false;
			Invoke("Kill", 3f);
		}		
	}
	void Kill(){
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().StopAudioEffect ();
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioSmile ();
		Instantiate (particles);
		
		BabyStateCtrl.state = BabyState.FaceState.SMILE;
		
		Destroy (VetbanMieng);
		BabyStateCtrl.SendMessage("AwakeStateCryForDrinkMilk2", SendMessageOptions.DontRequireReceiver);
		// Needs a scene object named Mom that carries SoundNPC.
		GameObject.Find("Mom").GetComponent<SoundNPC>().PlaySound_chobean(5);
		Destroy(gameObject);
	}
}
