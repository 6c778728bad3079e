/*
 * ActiveNext hands control to NextControl: it enables its Bongtam, activates its ActiveToPlay and
 * sets its DrapItem's stateActionToPlayAnimation to 1.
 */
using UnityEngine;

public class Daugoi : MonoBehaviour {

	public GameObject NextControl;
	
	// Use this for initialization
	void Start () {
	
	}
	
	
	public void ActiveNext(){

		NextControl.GetComponent<Bongtam>().enabled = true;

		NextControl.GetComponent<ActiveToPlay>().Active();

		NextControl.GetComponent<DrapItem>().stateActionToPlayAnimation = 1;
	}
}
