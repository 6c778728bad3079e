using UnityEngine;

public class MomState : MonoBehaviour {

	/// <summary>
	/// The mom claps (state 3), then goes back to her idle state 2, the one ControlState gives her.
	/// </summary>
	public void Votay () {
		GetComponent<Animator>().SetInteger("state", 3);
		Invoke("Idle", 1.5f);
	}

	void Idle () {
		GetComponent<Animator>().SetInteger("state", 2);
	}
}
