using UnityEngine;

public class intro : MonoBehaviour 
{
    void Start()
    {
        AudioSource audio = GetComponent<AudioSource>();
        // The clip starts 1.5 seconds after the scene begins.
        audio.PlayDelayed(1.5f);
        
    }
    void Update()
    {
    }
    
}
