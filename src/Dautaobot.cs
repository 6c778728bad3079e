/*
 * ActiveBot shows the effBot object. ActiveNext plays the mom's and baby's sounds, sets the hand
 * animator to state 1, spawns particles when assigned, activates NextControl's ActiveToPlay and
 * starts the mom's Votay action.
 */
using UnityEngine;

public class Dautaobot : MonoBehaviour {

	public GameObject effBot;
	public GameObject particles;
	public GameObject NextControl;

	public Animator HandAni;

	public MomState MomAni;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void ActiveBot(){
		effBot.SetActive(true);
	}

	public void ActiveNext(){
		GameObject.Find("Mom").GetComponent<SoundNPC>().PlayAudioFinishAction();
		GameObject.Find("Baby").GetComponent<SoundEffect>().PlayAudioSmile();
		HandAni.SetInteger("state",1);
		// particles is optional. With only a prefab argument, Instantiate uses the prefab's own
		// position.
		if(particles != null) Instantiate(particles);

		NextControl.GetComponent<ActiveToPlay>().Active();

		MomAni.Votay();
	}
}
