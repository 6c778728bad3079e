using UnityEngine;

public class BabyDress : MonoBehaviour {
	public GameObject ao;
	public GameObject khan;

	public GameObject taytrai;
	public GameObject tayphai;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Dressing hides both hand objects so they do not draw over the new clothes.
	/// </summary>
	public void SetBabyDressAo(){
		ao.SetActive (true);
		tayphai.SetActive (false);
		taytrai.SetActive (false);
	}
	public void SetBabyDressKhan(){
		khan.SetActive (true);
		tayphai.SetActive (false);
		taytrai.SetActive (false);
	}
}
