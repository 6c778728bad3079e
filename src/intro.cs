/*
 * Starts this object's AudioSource clip 1.5 seconds after the scene starts, without checking
 * IsSound.
 */
using UnityEngine;

public class intro : MonoBehaviour 
{
    void Start()
    {
        audio.PlayDelayed(1.5f);
        
    }
    void Update()
    {
    }
    
}
