using UnityEngine;

public class ActiveToPlay : MonoBehaviour {

	/// <summary>
	/// Lets the player take the object up: its collider and its drag are turned on.
	/// </summary>
	public void Active () {
		collider2D.enabled = true;
		GetComponent<DrapItem>().enabled = true;
	}
}
