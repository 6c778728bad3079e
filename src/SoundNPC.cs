/*
 * Plays the mom's voice lines on this object's AudioSource, only while IsSound is 0. Two fixed
 * clips play after a delay given in whole seconds, and a random clip from audio_DoneAction plays
 * at once.
 */
using UnityEngine;

public class SoundNPC : MonoBehaviour {


    public AudioClip chobean;
    public AudioClip rubengu;

    public AudioClip[] audio_DoneAction;

    public void PlaySound_chobean(int timeDelay)
    {
        // Invoke targets Play1 by name, and the sound setting is checked when it fires, not when
        // it is scheduled.
        Invoke("Play1", timeDelay);
    }
    void Play1()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0 && chobean != null)
        {
            audio.clip = chobean;
            audio.volume = 1.0f;
            audio.loop = false;
            audio.Play();
        }
    }

    public void PlaySound_rubengu(int timeDelay)
    {
        Invoke("Play2", timeDelay);
    }
    void Play2()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0 && rubengu != null)
        {
            audio.clip = rubengu;
            audio.volume = 1.0f;
            audio.loop = false;
            audio.Play();
        }
    }

    public void PlayAudioFinishAction()
    {
        // The integer Range excludes its upper bound, so a three-clip array yields 0, 1 or 2.
        int index = Random.Range(0, audio_DoneAction.Length);
        if (PlayerPrefs.GetInt("IsSound") == 0 && audio_DoneAction[index] != null)
        {
            audio.clip = audio_DoneAction[index];
            audio.volume = 1.0f;
            audio.loop = false;
            audio.Play();
        }
    }
}
