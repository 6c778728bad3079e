/*
 * On touching the object named like Target, the item sets the smile face and messages BabyState
 * with AwakeStateCryForDrinkMilk1. It then stops dragging, applies SetBabyDressKhan, closes the
 * thought bubble, spawns particles and destroys itself.
 */
using UnityEngine;

public class KhanquangcoMove : MonoBehaviour
{
    public BabyDress BabyDressCtr;
    public BabyThink BabyThinkCtr;
    public BabyState BabyStateCtr;
    public GameObject Target;
    public GameObject particles;
    void Start()
    {
    }

    void Update()
    {
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == Target.name)
        {
            GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioSmile();
            BabyStateCtr.state = BabyState.FaceState.SMILE;
            BabyStateCtr.SendMessage("AwakeStateCryForDrinkMilk1", SendMessageOptions.DontRequireReceiver);
            GetComponent<DrapItem>().StopMove();
            BabyDressCtr.SetBabyDressKhan();
            BabyThinkCtr.CloseThink();
            Instantiate(particles);
            // The voice line plays four seconds later from Mom's SoundNPC, which outlives this
            // item.
            GameObject.Find("Mom").GetComponent<SoundNPC>().PlaySound_chobean(4);
            Destroy(gameObject);
        }
    }
}
