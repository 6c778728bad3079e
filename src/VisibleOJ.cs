/*
 * Visible activates OJView and re-enables its 2D collider if it has one.
 */
using UnityEngine;

public class VisibleOJ : MonoBehaviour {
    public GameObject OJView;
	// Use this for initialization
	void Start ()
    {
       
	}
    void Update()
    {
    }
    void Visible()
    {
        OJView.SetActive(true);
        if(OJView.collider2D != null)
            OJView.collider2D.enabled = true;
    }

}
