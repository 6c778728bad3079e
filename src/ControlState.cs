/*
 * Each unpaused frame, turns the baby's face state into integer "state" values on three face
 * animators. Start puts the mom animator in state 2 and plays the sleep sound. Because Update
 * writes the values every frame, a state change made elsewhere shows on the next frame with a
 * nonzero timeScale.
 */
using UnityEngine;

public class ControlState : MonoBehaviour {

	public enum FaceState {
		SMILE_DEFAULT	= 0,
		AWAKE_CRY		= 1,
		CRY				= 2,
		SMILE			= 3,
		DRINK			= 4,
		SLEEP			= 5,
	}
	
	public FaceState state = FaceState.CRY;
	
	public Animator animator_mieng;

	public Animator animator_mat;

	public Animator animator_longmay;

	public Animator MomAni;

	// Use this for initialization
	void Start () {

		MomAni.SetInteger("state",2);
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioSleep();
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.timeScale == 0) return;

		// Arguments are given in the order animator_mieng, animator_mat, animator_longmay. For
		// example, CRY sets 1,1,1 and SLEEP sets 0,2,0.
		switch(state)
		{
		case FaceState.SMILE_DEFAULT:
			SetStateForAnimatorBaby(0,0,0);	
			break;
		case FaceState.AWAKE_CRY:
			SetStateForAnimatorBaby(3,0,1);
			break;
		case FaceState.CRY:
			SetStateForAnimatorBaby(1,1,1);
			break;
		case FaceState.SMILE:
			SetStateForAnimatorBaby(2,0,0);
			break;
		case FaceState.DRINK:
			SetStateForAnimatorBaby(4,0,0);
			break;
		case FaceState.SLEEP:
			SetStateForAnimatorBaby(0,2,0);
			break;
		}
	}

	void SetStateForAnimatorBaby(int StateMieng, int StateMat, int StateLongmay )
	{
		animator_mieng.SetInteger("state",StateMieng);	
		animator_mat.SetInteger("state",StateMat);
		animator_longmay.SetInteger("state",StateLongmay);
	}
}
