/*
 * On touching the object whose name equals nameTarget, the item plays the smile sound and sets the
 * smile face. It then messages BabyState, stops dragging, dresses the baby through SetBabyDressAo,
 * closes the thought bubble, spawns particles and destroys itself.
 */
using UnityEngine;

public class KhanMove : MonoBehaviour
{
    public BabyDress BabyDressCtr;
    public BabyThink BabyThinkCtr;
    public BabyState BabyStateCtr;
    public string nameTarget;
    public GameObject particles;

    void Start()
    {
    }

    void Update()
    {
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        // nameTarget is compared as a plain string set in the inspector.
        if (other.gameObject.name == nameTarget)
        {
            GameObject.Find("BGScreen").GetComponent<SoundEffect>().StopAudioEffect();
            GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioSmile();
            BabyStateCtr.state = BabyState.FaceState.SMILE;
            BabyStateCtr.SendMessage("AwakeStateCryForDrap",SendMessageOptions.DontRequireReceiver);
            GetComponent<DrapItem>().StopMove();
            BabyDressCtr.SetBabyDressAo();
            BabyThinkCtr.CloseThink();
            Instantiate(particles);
            Destroy(gameObject);
        }
    }
}
