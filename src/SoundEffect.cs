/*
 * Plays the scene's sound effects on one AudioSource, which other scripts reach on the BGScreen
 * object. Each PlayAudio method swaps in its clip, sets volume and looping and restarts the
 * source, so starting one effect cuts off the previous one. Effects play only when IsSound is 0
 * and the clip is assigned. Looping clips keep going until StopAudioEffect or another effect
 * replaces them. Awake plays the start clip and asks the persistent Sound object to switch the
 * background music.
 */
using UnityEngine;

public class SoundEffect : MonoBehaviour 
{
    public AudioClip audio_start;
    public AudioClip audio_Finish;
    public AudioClip audio_BabyCry;
    public AudioClip audio_BabySmile;
    public AudioClip audio_BabySleep;
    public AudioClip audio_BabyMilk;
    public AudioClip audio_BabyDrink;
    public AudioClip audio_BabyEat;
    public AudioClip audio_drum;
    public AudioClip audio_star;
    public AudioClip audio_beatyful;
    public AudioClip audio_xanuoc;
	public AudioClip audio_laumui;
    public bool ShowBanner=false;

    /// <summary>
    /// Index into the soundBG array of the Sound component on BG, so it must be within that array's
    /// range.
    /// </summary>
    public int indexSoundBG=0;
	// Use this for initialization
	void Awake () 
    {
        PlayAudioStart();
        // Running in Awake changes the music as soon as the scene loads. With no object named BG,
        // the music is left as it was.
        SelectAudioBG();
	}
    void SelectAudioBG()
    {
        if (GameObject.Find("BG") != null)
        {
            GameObject.Find("BG").GetComponent<Sound>().SetMusicBG(indexSoundBG);
        }
    }
    /// <summary>
    /// Unlike the other play methods, this one checks neither IsSound nor a null clip, and the
    /// caller chooses looping.
    /// </summary>
    public void PlayAudioStep(AudioClip a, bool loop)
    {
		audio.clip = a;
		audio.volume = 1.0f;
		audio.loop = loop;
		audio.Play();
    }
	
	void Start () {
	}
     void Update () 
     {
     }
     public void PlayAudioStart ()
     {
         if(PlayerPrefs.GetInt("IsSound") == 0 && audio_start != null)
         {
             audio.clip = audio_start;
             audio.volume = 1.0f;
             audio.loop = false;
             audio.Play();
         }
     }
	 public void PlayAudiolaumui ()
    {
         if(PlayerPrefs.GetInt("IsSound") == 0 && audio_laumui != null)
         {
             audio.clip = audio_laumui;
             audio.volume = 1.0f;
             // Cry, sleep, drink, milk, drum, eat, water and this clip repeat until stopped, while
             // the start, smile, star, beautiful and finish clips play once.
             audio.loop = true;
             audio.Play();
         }
     }
    public void PlayAudioSmile()
    {
         if (PlayerPrefs.GetInt("IsSound") == 0 && audio_BabySmile != null)
         {
             audio.clip = audio_BabySmile;
             audio.volume = 1.0f;
             audio.loop = false;
             audio.Play();
         }
     }
    public void PlayAudioSleep()
    {
         if (PlayerPrefs.GetInt("IsSound") == 0 && audio_BabySleep != null)
         {
             audio.clip = audio_BabySleep;
             audio.volume = 1.0f;
             audio.loop = true;
             audio.Play();
         }
     }

    public void PlayAudioCry()
    {
         if (PlayerPrefs.GetInt("IsSound") == 0 && audio_BabyCry != null)
         {
             audio.clip = audio_BabyCry;
             audio.volume = 1.0f;
             audio.loop = true;
             audio.Play();    
         }
     }

    public void PlayAudioDrink()
    {
         if (PlayerPrefs.GetInt("IsSound") == 0 && audio_BabyDrink != null)
         {
             audio.clip = audio_BabyDrink;
             audio.volume = 1.0f;
             audio.loop = true;
             audio.Play();
         }
     }

    public void PlayAudioDrinkMilk()
    {
         if (PlayerPrefs.GetInt("IsSound") == 0 && audio_BabyMilk != null)
         {
             audio.clip = audio_BabyMilk;
             audio.volume = 1.0f;
             audio.loop = true;
             audio.Play();
         }
    }

    public void PlayAudioDrum()
    {
         if (PlayerPrefs.GetInt("IsSound") == 0 && audio_drum != null)
         {
             audio.clip = audio_drum;
             audio.volume = 1.0f;
             audio.loop = true;
             audio.Play();
         }
     }
    public void PlayAudioStar()
    {
         // Skips whenever the source is already playing anything, so the star sound never
         // interrupts a running effect; during a looping cry, for example, it never plays.
         if (PlayerPrefs.GetInt("IsSound") == 0 && audio_star != null && audio.isPlaying == false)
         {
             audio.clip = audio_star;
             audio.volume = 1.0f;
             audio.loop = false;
             audio.Play();
         }
     }
    public void PlayAudioBeatyful()
    {
         if (PlayerPrefs.GetInt("IsSound") == 0 && audio_beatyful != null)
         {
             audio.clip = audio_beatyful;
             audio.volume = 1.0f;
             audio.loop = false;
             audio.Play();
         }
     }

    public void PlayAudioEat()
    {
         if (PlayerPrefs.GetInt("IsSound") == 0 && audio_BabyEat != null)
         {
             audio.clip = audio_BabyEat;
             audio.volume = 1.0f;
             audio.loop = true;
             audio.Play();
         }
    }
	public void PlayAudioXanuoc()
    {
         if (PlayerPrefs.GetInt("IsSound") == 0 && audio_xanuoc != null)
         {
             audio.clip = audio_xanuoc;
             // The water loop plays at 0.7 volume, the only effect here below full level.
             audio.volume = 0.7f;
             audio.loop = true;
             audio.Play();
         }
    }

    public void PlayAudioFinishScreen()
    {
         if (PlayerPrefs.GetInt("IsSound") == 0 && audio_Finish != null)
         {
             audio.clip = audio_Finish;
             audio.volume = 1.0f;
             audio.loop = false;
             audio.Play();
         }
     }

    /// <summary>
    /// Stops whatever clip is current, which is the way to end the looping effects.
    /// </summary>
    public void StopAudioEffect()
    {
         audio.Stop();
    }
}
