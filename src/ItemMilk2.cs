/*
 * Plays the milk-drinking step. BeginDrimkMilk2 starts the looping drink sound and the drinking
 * face. Four seconds later, Kill swaps to the smile sound and face, spawns particles, messages
 * BabyState and removes the item.
 */
using UnityEngine;

public class ItemMilk2 : MonoBehaviour
{
    public BabyState BabyStateCtrl;
    public BabyThink BabyThinkCtrl;
    public GameObject particles;

    void Start()
    {
    }

    void Update()
    {
    }
    void BeginDrimkMilk2()
    {
        GameObject.Find("BGScreen").GetComponent<SoundEffect>().StopAudioEffect();
        GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioDrinkMilk();
        BabyThinkCtrl.CloseThink();
        BabyStateCtrl.state = BabyState.FaceState.DRINK;
        // With the collider off, the item ignores further physics and mouse contact during the
        // four-second wait.
        collider2D.enabled = false;
        Invoke("Kill", 4.0f);
      
    }
    void Kill()
    {
        GameObject.Find("BGScreen").GetComponent<SoundEffect>().StopAudioEffect();
        GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioSmile();
        
        Instantiate(particles);
        BabyStateCtrl.state = BabyState.FaceState.SMILE;
        BabyStateCtrl.SendMessage("AwakeStateCryForTrong", SendMessageOptions.DontRequireReceiver);
        Destroy(gameObject);
    }
}
