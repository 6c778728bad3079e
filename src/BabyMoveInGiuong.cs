/*
 * Backup sets the mother animator to state 2, zeroes this object's rotation, lowers ThinkOJ by 0.4
 * and straightens it, then starts the TweenManager default move. After 1.1 s, OpenKhan hides Ti,
 * Ao and Khan, shows the first two hands, sets the sorting order to 2 and scales the object to
 * 0.7.
 */
using UnityEngine;

public class BabyMoveInGiuong : MonoBehaviour {
	public GameObject Ao;
	public GameObject Khan;
	public GameObject[] hands;
	public Animator MomAnimator;

	public GameObject ThinkOJ;
	public GameObject Ti;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Backup(){
		MomAnimator.SetInteger ("state", 2);
		transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 0f));

		ThinkOJ.transform.position = new Vector3 (ThinkOJ.transform.position.x,
		                                          ThinkOJ.transform.position.y-0.4f,
		                                          ThinkOJ.transform.position.z);
		ThinkOJ.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 0f));
		GetComponent<TweenManager>().MoveToPositionDefault(false);
		Invoke ("OpenKhan", 1.1f);
	}
	void OpenKhan(){
		Ti.SetActive (false);
		renderer.sortingOrder = 2;
		Ao.SetActive (false);
		Khan.SetActive (false);

		hands [0].SetActive (true);
		hands [1].SetActive (true);

		transform.localScale = new Vector3 (0.7f, 0.7f, 1f);
	}
}
