/*
 * Drives the baby's face from one field. Each frame, Update writes the current FaceState to three
 * animators, so other scripts change the face just by assigning state. The AwakeStateCryFor...
 * methods are reached by name through SendMessage. Each one schedules AwakeCry, which switches to
 * CRY and plays the cry sound 1.5 s later, and then a helper that calls the matching BabyThink
 * request. Start runs the first of these chains.
 */
using UnityEngine;

public class BabyState : MonoBehaviour {
	public enum FaceState{
		SMILE_DEFAULT,
		AWAKE_CRY,
		CRY,
		SMILE,
		DRINK,
		SLEEP,
	}

	/// <summary>
	/// Stays CRY until AwakeCry first runs, 1 s after Start.
	/// </summary>
	public FaceState state = FaceState.CRY;

	public Animator animator_mieng;
	public Animator animator_mat;
	public Animator animator_longmay;

	public GameObject ThinkOJ;

	// Use this for initialization
	void Start () {
		AwakeStateCryForThinkDen ();
	}
	
	// Update is called once per frame
	void Update () {
		// Example: CRY writes 1, 1, 1 to the mouth, eye and longmay animators, and SLEEP writes 0,
		// 2, 0. A face set elsewhere takes effect on the next frame.
		switch (state) {
		case FaceState.SMILE_DEFAULT:
			SetStateForAnimatorBaby(0, 0, 0);
			break;
		case FaceState.AWAKE_CRY:
			SetStateForAnimatorBaby(3, 0, 1);
			break;
		case FaceState.CRY:
			SetStateForAnimatorBaby(1, 1, 1);
			break;
		case FaceState.SMILE:
			SetStateForAnimatorBaby(2, 0, 0);
			break;
		case FaceState.DRINK:
			SetStateForAnimatorBaby(4, 0, 0);
			break;
		case FaceState.SLEEP:
			SetStateForAnimatorBaby(0, 2, 0);
			break;
		}
	}
	
	/// <summary>
	/// Each animator needs an integer parameter named state.
	/// </summary>
	void SetStateForAnimatorBaby(int StateMieng, int StateMat, int StateLongmay){
		animator_mieng.SetInteger ("state", StateMieng);
		animator_mat.SetInteger ("state", StateMat);
		animator_longmay.SetInteger ("state", StateLongmay);
	}
	
	/// <summary>
	/// AwakeCry fires at 1 s and schedules Cry for 2.5 s, the same moment ActiveDen enables the
	/// item for ThinkDen.
	/// </summary>
	void AwakeStateCryForThinkDen(){
		Invoke("AwakeCry", 1f);
		Invoke("ActiveDen", 2.5f);
	}
	
	void ActiveDen(){
		GetComponent<BabyThink>().ThinkDen();
	}
	
	/// <summary>
	/// With 4 s and 5.5 s, the switch to CRY and the drag step both happen at 5.5 s. Most chains
	/// below use the same pair of delays.
	/// </summary>
	void AwakeStateCryForDrap(){
		Invoke("AwakeCry", 4f);
		Invoke("ActiveDrapItem", 5.5f);
	}
	
	void AwakeCry(){
		state = FaceState.AWAKE_CRY;
		Invoke ("Cry", 1.5f);
	}
	
	void Cry(){
		state = FaceState.CRY;
		// Needs a scene object named BGScreen that carries SoundEffect.
		GameObject.Find ("BGScreen").GetComponent<SoundEffect> ().PlayAudioCry ();
	}
	//*********active drap item
	void ActiveDrapItem(){
		// Enables this object's own collider and drag scripts, so it can be dragged until
		// CheckOverlapWithMomWhenDrap finds the mother.
		collider2D.enabled = true;
		GetComponent<CheckOverlapWithMomWhenDrap> ().enabled = true;
		GetComponent<DrapItem> ().enabled = true;
		GetComponent<DrapItem> ().ShowHelpBegin ();
	}
	
	//*****Tat ao********
	void AwakeStateCryForThinkAo(){
		Invoke("AwakeCry", 3f);
		Invoke("ThinkAo", 4.5f);
	}
	
	void ThinkAo(){
		GetComponent<BabyThink> ().ThinkAo ();
	}
	
	//*****Mac khan quang co********
	void AwakeStateCryForThinkKhanquangco(){
		Invoke("AwakeCry", 4f);
		Invoke("ThinkKhanquangco", 5.5f);
	}

	void ThinkKhanquangco(){
		GetComponent<BabyThink> ().ThinkKhan ();
		// Sets the thought object upright and raises it 0.4, the same amount
		// BabyMoveInGiuong.Backup lowers it.
		ThinkOJ.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 0f));
		ThinkOJ.transform.position = new Vector3 (ThinkOJ.transform.position.x,
		                                               ThinkOJ.transform.position.y+0.4f,
		                                               ThinkOJ.transform.position.z);
	}
	
	//*****Cho bu sua********
	void AwakeStateCryForDrinkMilk1(){
		Invoke("AwakeCry", 4f);
		Invoke("ThinkDrinkMilk1", 5.5f);
	}
	
	void ThinkDrinkMilk1(){
		GetComponent<BabyThink> ().ThinkMilk1 ();
	}
	
	//**********Cho an nho**********
	void AwakeStateCryForEatNho(){
		// Here the request comes at 5.5 s, before Cry, which AwakeCry schedules for 6.5 s.
		Invoke("AwakeCry", 5f);
		Invoke("ThinkEatNho", 5.5f);
	}

	void ThinkEatNho(){
		GetComponent<BabyThink> ().ThinkNho ();
	}

	void AwakeStateCryForDrinkMilk2(){
		Invoke("AwakeCry", 4f);
		Invoke("ThinkDrinkMilk2", 5.5f);
	}
	
	void ThinkDrinkMilk2(){
		GetComponent<BabyThink> ().ThinkMilk2 ();
	}
	
	
	void AwakeStateCryForKhangiay(){
		Invoke("AwakeCry", 4f);
		Invoke("ThinkKhangiay", 5.5f);
	}
	
	void ThinkKhangiay(){
		GetComponent<BabyThink> ().ThinkKhangiay ();
	}
	
	void AwakeStateCryForTrong(){
		Invoke("AwakeCry", 4f);
		Invoke("ThinkTrong", 5.5f);
	}
	
	void ThinkTrong(){
		GetComponent<BabyThink> ().ThinkTrong ();
	}
	
	void AwakeStateCryForTi(){
		Invoke("AwakeCry", 4f);
		Invoke("ThinkTi", 5.5f);
	}
	
	void ThinkTi(){
		GetComponent<BabyThink> ().ThinkTi ();
	}
	
	
	
	void AwakeStateCryForChan(){
		Invoke("AwakeCry", 4f);
		Invoke("ThinkChan", 5.5f);
	}
	
	void ThinkChan(){
		GetComponent<BabyThink> ().ThinkChan ();
	}
}
