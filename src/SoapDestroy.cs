/*
 * When another script sets IsDestroy, the flag is cleared, the particle system stops looping and
 * emits zero-lifetime particles, and the object is destroyed after the system's duration in
 * seconds.
 */
using UnityEngine;

public class SoapDestroy : MonoBehaviour {
    public  bool IsDestroy= false;
    private ParticleSystem par;
    void Start()
    {
        par = GetComponent<ParticleSystem>();
    }
    void Update()
    {
        if(IsDestroy == true)
        {
            IsDestroy = false;
            par.loop = false;
            par.time = 0;
            par.startLifetime = 0;
            Invoke("KillParticles", par.duration);
        }
    }

    void KillParticles()
    {
        Destroy(gameObject);
    }
}
