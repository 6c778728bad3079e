/*
 * Plays the drum step. When the dragged item touches the object named like Target, it snaps into
 * place, starts its own animation and the mom's state 3, and sets the baby smiling. Four seconds
 * later, Kill resets the mom, messages BabyState and removes the item.
 */
using UnityEngine;

public class ItemTrong : MonoBehaviour
{
    public Animator AnimatorMom;
    public BabyState BabyStateCtrl;
    public BabyThink BabyThinkCtrl;
    public GameObject Target;
    public GameObject particles;

	// Use this for initialization
	void Start () 
    {
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        // Matching is by name only, so any collider whose object shares Target's name triggers
        // this.
        if(other.gameObject.name == Target.name)
        {
            GameObject.Find("BGScreen").GetComponent<SoundEffect>().StopAudioEffect();
            GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioDrum();
            AnimatorMom.SetInteger("state", 3);
            renderer.sortingOrder = 6;
            GetComponent<Animator>().enabled = true;
            BabyThinkCtrl.CloseThink();
            BabyStateCtrl.state = BabyState.FaceState.SMILE;
            // The fixed position and sorting order hold the item at its playing spot, while
            // StopMove and the disabled collider end dragging and further triggers.
            transform.position = new Vector3(-0.93f, -0.15f, 0f);
            GetComponent<DrapItem>().StopMove();
            collider2D.enabled = false;
            Invoke("Kill", 4.0f);
        }
    }
    void Kill()
    {
        GameObject.Find("BGScreen").GetComponent<SoundEffect>().StopAudioEffect();
        GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioSmile();
        Instantiate(particles);
        // Mom's animator state 1 replaces the state 3 set on contact.
        AnimatorMom.SetInteger("state", 1);
        BabyStateCtrl.SendMessage("AwakeStateCryForTi", SendMessageOptions.DontRequireReceiver);
        Destroy(gameObject);
    }
}
