/*
 * Keeps the particle system playing on real time while the game's time scale is nearly zero.
 */
using UnityEngine;

public class ParticleNoTimeScale : MonoBehaviour {

	private ParticleSystem 		 particle;
	private ParticleSystemRenderer psRenderer;

    void Awake()
	{
		particle = GetComponent<ParticleSystem>();
		psRenderer= GetComponent<ParticleSystemRenderer>();
		psRenderer.sortingOrder = 1;
	}
	void Update()
	{
        if(Time.timeScale < 0.01f)
		{
			// Includes child systems and continues rather than restarting.
			particle.Simulate(Time.unscaledDeltaTime, true, false);
		}
	}
}
