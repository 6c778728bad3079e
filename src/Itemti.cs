/*
 * Finishes this item's step on first contact with the object named like Target. It shows
 * TiInMouth, sets the default smile face, stops dragging, calls Backup on the baby's
 * BabyMoveInGiuong, messages BabyState and destroys itself.
 */
using UnityEngine;

public class Itemti : MonoBehaviour
{
    public BabyState BabyStateCtrl;
    public BabyThink BabyThinkCtrl;
    public GameObject Target;
    public GameObject TiInMouth;
    public GameObject particles;

    void Start()
    {
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == Target.name)
        {
            GameObject.Find("BGScreen").GetComponent<SoundEffect>().StopAudioEffect();
            GameObject.Find("Mom").GetComponent<SoundNPC>().PlayAudioFinishAction();
            Instantiate(particles);
            BabyThinkCtrl.CloseThink();
            BabyStateCtrl.state = BabyState.FaceState.SMILE_DEFAULT;
            TiInMouth.SetActive(true);
            GetComponent<DrapItem>().StopMove();
            collider2D.enabled = false;
            BabyStateCtrl.gameObject.GetComponent<BabyMoveInGiuong>().Backup();
            BabyStateCtrl.SendMessage("AwakeStateCryForChan", SendMessageOptions.DontRequireReceiver);
            // The four-second delayed voice is scheduled on the Mom object's SoundNPC, so
            // destroying this item right after does not cancel it.
            GameObject.Find("Mom").GetComponent<SoundNPC>().PlaySound_rubengu(4);
            Destroy(gameObject);
        }
    }
}
