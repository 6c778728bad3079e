/*
 * Plays the intro clip when sound is on, then after 12 seconds stores Scene 1 in PlayerPrefs and
 * loads the Loading scene.
 */
using UnityEngine;

public class SeenIntro : MonoBehaviour {

    public AudioClip audioStart;
	// Use this for initialization
	void Start () {
        // IsSound 0 means sound on, and an unset key also reads as 0.
        if (PlayerPrefs.GetInt("IsSound") == 0 && audioStart != null)
        {
            audio.clip = audioStart;
            audio.volume = 1.0f;
            audio.loop = false;
            audio.Play();
        }

        Invoke("PlayGame1", 12f);

    }
    void PlayGame1()
    {
        PlayerPrefs.SetInt("Scene", 1);
        Application.LoadLevel("Loading");
    }
	// Update is called once per frame
	void Update () {
	
	}
}
