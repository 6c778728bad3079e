using UnityEngine;

/// <summary>
/// Persistent audio and touch-feedback object. It survives scene loads, plays the opening voice
/// clip, and after five seconds starts the background music and loads Home. Each click while the
/// game is unpaused spawns particlesTouch at the pointer, and its play methods run only while
/// IsSound is 0.
/// </summary>
public class Sound : MonoBehaviour 
{
    public AudioSource audioBG;
    public AudioClip[] soundBG;
    public AudioSource audioClick;
    public AudioSource audio_NPT;
    public AudioSource audio_beatuful;
    public GameObject  particlesTouch;

    void Awake()
    {
        // Surviving scene loads lets SoundEffect and SoundSetting in later scenes find it by the
        // name BG.
        DontDestroyOnLoad(gameObject);
    
    }
	void Start ()
    {
        if(PlayerPrefs.GetInt("IsSound") == 0)
        {
            audio_NPT.Play();
        }
        
        Invoke("NextScreen", 5.0f);
    }
    void NextScreen()
    {
        PlayAudioBG();
        Application.LoadLevel("Home");
    }
	void Update () 
    {
        // A timeScale of 0 counts as paused, so no touch particles appear then.
        if( Time.timeScale == 0){
            return;
        }
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 posTouch = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Instantiate(particlesTouch, new Vector3(posTouch.x,posTouch.y,0.0f),Quaternion.identity);
            
            
        }
	}
   public void PlayAudioClick()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0)
            audioClick.Play();
    }
    public void PlayAudioBeautyful()
    {
        // Skipped while the clip is already playing, so repeated calls do not restart it.
        if (PlayerPrefs.GetInt("IsSound") == 0 && audio_beatuful.isPlaying == false)
            audio_beatuful.Play();
    }
    public void PlayAudioBG()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0)
            audioBG.Play();
    }
    /// <summary>
    /// index must lie within soundBG. The clip is swapped even with sound off, so a later
    /// PlayAudioBG starts the chosen track.
    /// </summary>
    public void SetMusicBG(int index)
    {
        audioBG.clip = soundBG[index];
        
        if (PlayerPrefs.GetInt("IsSound") == 0)
            audioBG.Play();
        
    }
    public void TurnoffSoundBG()
    {
        audioBG.Stop();
    }
   
}
