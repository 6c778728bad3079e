using UnityEngine;

/// <summary>
/// Drags its object with the pointer from a press on it until release.
/// </summary>
public class DrapItem : MonoBehaviour {

	public GameObject Help;

	/// <summary>
	/// When not 0, a drag sets the object's Animator "state" to this value.
	/// </summary>
	public int stateActionToPlayAnimation = 0;

	bool isDrap = false;

	void OnMouseDown () {
		// Pointer messages reach disabled components too, so the drag checks enabled itself.
		if (!enabled || Time.timeScale == 0) return;
		isDrap = true;
		if (Help != null) Help.SetActive(false);
		if (stateActionToPlayAnimation != 0)
		{
			GetComponent<Animator>().SetInteger("state", stateActionToPlayAnimation);
		}
	}

	// Update is called once per frame
	void Update () {
		if (isDrap)
		{
			Vector3 posTouch = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			transform.position = new Vector3(posTouch.x, posTouch.y, transform.position.z);
		}
	}

	void OnMouseUp () {
		isDrap = false;
	}

	/// <summary>
	/// Ends this drag even while the pointer is still held.
	/// </summary>
	public void StopMove () {
		isDrap = false;
	}

	public void ShowHelpBegin () {
		Help.SetActive(true);
	}
}
