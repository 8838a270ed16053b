/*
 * Records itself as the static instance in Start. ShowParticles turns emission on, plays the
 * attached audio and schedules StopParticles 0.01 seconds later, which makes a brief burst.
 */
using UnityEngine;

public class ShowSparkles : MonoBehaviour {
	
	public GameObject particles;
	public static ShowSparkles instance;
	
	// Use this for initialization
	void Start () {
		instance = this;
	}
	
	public void ShowParticles() {
		particles.particleEmitter.emit = true;
		particles.audio.Play();
		Invoke("StopParticles",.01f);
	}
	
	void StopParticles() {
		particles.particleEmitter.emit = false;

	}
	
}
