/*
 * Moves its object with HOTween between posNew and the position it had in Awake, each move taking
 * one second. The return move can destroy the object when it finishes.
 */
using UnityEngine;
using Holoville.HOTween;

public class TweenManager : MonoBehaviour {
    
    public Vector3 posNew;
    private Vector3 posDf;
    bool destroy = false;
	// Use this for initialization
	void Awake () 
    {
         posDf = transform.position;
	}
	
	void Start () {
	
	}
    void Update()
    {
    }

    public void MoveToNewPosition()
    {
        TweenParms parms = new TweenParms().Prop("position",posNew);
        HOTween.To(transform,1.0f,parms);
    }

    public void MoveToPositionDefault(bool des)
    {
        // Kept in a field for the completion callback, so a second call before the first finishes
        // overwrites it.
        destroy = des;
        TweenParms parms = new TweenParms().Prop("position", posDf);
        HOTween.To(transform, 1.0f, parms).ApplyCallback(CallbackType.OnComplete, Kill);
    }
    void Kill()
    {
        if(destroy == true)
         Destroy(gameObject);
    }

    public void SetPositionDefault()
    {
        transform.position = posDf;
    }
}
