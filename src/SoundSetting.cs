/*
 * Sound on/off button. Start shows the icon for the saved IsSound value, and hovering scales the
 * button to 1.1. A click while unpaused flips IsSound and starts or stops the background music on
 * the BG object.
 */
using UnityEngine;

public class SoundSetting : MonoBehaviour {
    public Sprite sprite_music;
    public Sprite sprite_nomusic;
    private SpriteRenderer render;
    void Start()
    {
        render = GetComponent<SpriteRenderer>();
        if(PlayerPrefs.GetInt("IsSound") == 0)
        {
            render.sprite = sprite_music;
        }
        else
        {
            render.sprite = sprite_nomusic;
        }
    }
    void Update()
    {
    }
    void OnMouseExit()
    {
        transform.localScale = new Vector3(1, 1, 1);
    }

    void OnMouseEnter()
    {
        transform.localScale = new Vector3(1.1f, 1.1f, 1);
    }
    void OnMouseUpAsButton()
    {
        if (Time.timeScale == 0)
        {
            return;
        }
        Setting();
    }

    void Setting()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0)
        {
            // The click sound goes first because PlayAudioClick only plays while IsSound is still
            // 0.
            GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();
            render.sprite = sprite_nomusic;

            PlayerPrefs.SetInt("IsSound", 1);
            GameObject.Find("BG").GetComponent<Sound>().TurnoffSoundBG();
        }
        else
        {
            render.sprite = sprite_music;
            // IsSound is set to 0 before PlayAudioBG, whose own check would otherwise skip the
            // music.
            PlayerPrefs.SetInt("IsSound", 0);
            GameObject.Find("BG").GetComponent<Sound>().PlayAudioBG();
        }

    }

}
