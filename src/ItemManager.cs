/*
 * Steps this sprite through imgs on each ChangeItem. Each call also forwards the change to OJChi,
 * so linked objects advance together.
 */
using UnityEngine;

public class ItemManager : MonoBehaviour { //Chan

	public GameObject OJChi;
	
	public Sprite[] imgs;
	private SpriteRenderer render;
	public GameObject particles;
	private int size=0;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	

	
	public void ChangeItem(){
		Instantiate (particles, transform.position, Quaternion.identity);
		gameObject.SetActive (true);
		render = GetComponent<SpriteRenderer> ();
		// Example with three sprites: size goes 1, 2, 3, then back to 1. A null slot hides the
		// object for that turn.
		if (size < imgs.Length) {
			size += 1;
		} else {
			size = 1;
		}
		if (OJChi != null) {
			OJChi.GetComponent<ItemManager>().ChangeItem();
		}
		if (imgs [size - 1] != null) {
			render.sprite = imgs [size - 1];
		}else {
			gameObject.SetActive(false);
		}
	} 
}
