/*
 * In Awake, optionally sets the renderer's sorting order to layer and optionally destroys the
 * object timeLife seconds later. Both choices are set per object in the inspector and applied only
 * once.
 */
using UnityEngine;

public class SortingLayer : MonoBehaviour {
    public bool IsSortLayer = false;
    public bool IsDestroy = false;
    public int layer = 0;
    public float timeLife = 0;
	
    // Use this for initialization
    void Awake () {
        if(IsSortLayer == true)
        {
            renderer.sortingOrder = layer;  
        }
        if(IsDestroy == true)
        {
            Invoke("Kill", timeLife);
        }
        

	}

    void Kill()
    {
        Destroy(gameObject);
    }
	void Start () {
	
	}
	
    void Update () {
	}
}
