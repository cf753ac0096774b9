/*
 * A single global sparkle burst. Start stores this object in the static instance, which every
 * caller reaches. ShowParticles turns emission on, plays audio and turns emission off 0.01 seconds
 * later. Callers need Start to have run first.
 */
using UnityEngine;

public class ShowSparkles : MonoBehaviour {
	
	public GameObject particles;
	
	public static ShowSparkles instance;
	
	void Start()
	{
		instance = this;
	}
	
	public void ShowParticles()
	{
		particles.particleEmitter.emit = true;
		particles.audio.Play();
		Invoke("StopParticles",0.01f);
	}
	
	void StopParticles()
	{
		particles.particleEmitter.emit = false;
	}

}
