/*
 * Replaces this item with prefabNho once the player left-clicks inside the item's 2D collider.
 */
using UnityEngine;

public class ItemNho : MonoBehaviour
{
    public GameObject prefabNho;
    private bool creat = false;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	   if( Input.GetMouseButtonDown(0) && creat == false)
      {
            // The click is converted to world space and only its x and y are tested, so depth
            // plays no part.
            Vector3 posTouch = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            if (collider2D.OverlapPoint(new Vector2(posTouch.x, posTouch.y)))
            {
                prefabNho.SetActive(true);
                creat = true;
                Destroy(gameObject);
            } 
      }
	}
}
