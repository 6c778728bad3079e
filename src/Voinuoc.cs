/*
 * Water tap for a washing step with up to three rounds. Holding the mouse on it plays the looping
 * water sound and shows effwater, and its trigger marks touched Boteff objects for fading through
 * SoapDestroy. When Update finds no Boteff left, it closes the round: the tap tweens home, the
 * next control or BTNext activates, Mom.Votay is called, and this component disables itself until
 * other code re-enables it.
 */
using UnityEngine;

public class Voinuoc : MonoBehaviour 
{
    public GameObject particles;
    public GameObject effwater;
    public GameObject NextControl_1;
    public GameObject NextControl_2;
    public GameObject BTNext;
    private bool finish1;
    private bool finish2;
    public Animator HandAni;
    public GameObject Help1, Help2, Help3;
    public MomState Mom;
	// Use this for initialization
	void Start ()
    {
	}

    void OnMouseDown()
    {
        if( Time.timeScale == 0){
            return;
        }
        GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioXanuoc();
        effwater.SetActive(true);
        if (GameObject.Find("BG") != null)
        {
            GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();
        }
        Help1.SetActive(false);
        // Help2 shows while a round is still open, and Help3 shows after both flags are set.
        if (finish1 == false || finish2 == false)
        {
            Help2.SetActive(true);
        }
        else
        {
            Help3.SetActive(true);
        }
    }
    /// <summary>
    /// Releasing the mouse stops the effect sound and hides the water and all hints, even while
    /// paused.
    /// </summary>
    void OnMouseUp()
    {
        GameObject.Find("BGScreen").GetComponent<SoundEffect>().StopAudioEffect();
        effwater.SetActive(false);
        Help1.SetActive(false);
        Help2.SetActive(false);
        Help3.SetActive(false);
        
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Boteff")
        {
            // SoapDestroy fades the soap and destroys it after its particle duration; only then
            // can Update find no Boteff left.
            other.gameObject.GetComponent<SoapDestroy>().IsDestroy = true;
            if (finish1 == false || finish2 == false)
            {
                Help2.SetActive(false);
            }
            else
            {
                Help3.SetActive(false);
            }
        }
    }
	
	void Update () 
    {
        // FindGameObjectWithTag only sees active objects, so the next round's Boteff objects must
        // be active before this component is re-enabled, or that round completes on its first
        // frame.
        if (GameObject.FindGameObjectWithTag("Boteff") == null && finish1 == false)
        {
            Help1.SetActive(false);
            GameObject.Find("Mom").GetComponent<SoundNPC>().PlayAudioFinishAction();
            Instantiate(particles);
            HandAni.SetInteger("state", 1);
            finish1 = true;
            GetComponent<DrapItem>().StopMove();
            effwater.SetActive(false);
            GetComponent<TweenManager>().MoveToPositionDefault(false);
            NextControl_1.GetComponent<ActiveToPlay>().Active();
            // Disabling keeps Update from running this round again every frame while no Boteff
            // exists.
            GetComponent<Voinuoc>().enabled = false;
            Mom.Votay();
        }
        else if (GameObject.FindGameObjectWithTag("Boteff") == null && finish1 == true && finish2 == false)
        {
            Help1.SetActive(false);
            GameObject.Find("Mom").GetComponent<SoundNPC>().PlayAudioFinishAction();
             Instantiate(particles);
            HandAni.SetInteger("state", 1);
            finish2 = true;
            effwater.SetActive(false);
            GetComponent<DrapItem>().StopMove();
            GetComponent<TweenManager>().MoveToPositionDefault(false);
            NextControl_2.GetComponent<ActiveToPlay>().Active();
            GetComponent<Voinuoc>().enabled = false;
            Mom.Votay();
        }else if(GameObject.FindGameObjectWithTag("Boteff") == null && finish2 == true)
        {
            Help1.SetActive(false);
            GameObject.Find("Mom").GetComponent<SoundNPC>().PlayAudioFinishAction();
             Instantiate(particles);
            HandAni.SetInteger("state", 1);
            BTNext.GetComponent<Animator>().enabled = true;
            effwater.SetActive(false);
            GetComponent<DrapItem>().StopMove();
            GetComponent<TweenManager>().MoveToPositionDefault(false);
            GetComponent<Voinuoc>().enabled = false;
            Mom.Votay();
        }

        
        
	}
}
