/*
 * Handles one step of the play sequence: any object tagged TargetName that enters this trigger is
 * destroyed and replaced by a Boteff instance at its position. ActiveNext stops the background
 * effect sound, plays the baby's smile sound and sets the animator state back to 0. It then
 * disables this collider so no more triggers arrive, and hands over by activating NextControl's
 * ActiveToPlay and enabling its Voinuoc.
 */
using UnityEngine;

public class Bongtam : MonoBehaviour {

	public string TargetName;
	public GameObject Boteff;
	public GameObject NextControl;

	private bool next;
	// Use this for initialization
	void Start () {
	
	}


	
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.tag == TargetName) {
			Instantiate(Boteff,other.transform.position,Quaternion.identity);
            Destroy(other.gameObject);
		}
	}

	void ActiveNext(){
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().StopAudioEffect();
		GameObject.Find("Baby").GetComponent<SoundEffect>().PlayAudioSmile();
		GetComponent<Animator>().SetInteger("state",0);
		collider2D.enabled = false;
		NextControl.GetComponent<ActiveToPlay>().Active();

		NextControl.GetComponent<Voinuoc>().enabled = true;
	}

	void PlayAudioLau(){
		
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudiolaumui();
	}
}
