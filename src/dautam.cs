/*
 * ActiveNext hands play to NextControl: it enables its Bongtam, calls ActiveToPlay.Active and sets
 * DrapItem.stateActionToPlayAnimation to 2.
 */
using UnityEngine;

public class dautam : MonoBehaviour {
    public GameObject NextControl;
	// Use this for initialization
	void Start () {
	
	}
    public void ActiveNext()
    {
        NextControl.GetComponent<Bongtam>().enabled = true;
        NextControl.GetComponent<ActiveToPlay>().Active();
        NextControl.GetComponent<DrapItem>().stateActionToPlayAnimation = 2;
    }
}
