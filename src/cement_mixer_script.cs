/*
 * Drives a particle emitter from two flags every frame: pour switches emission between 500 and 0
 * particles per second, and defaultstate forces the renderer's sorting order to -6.
 */
using UnityEngine;

public class cement_mixer_script : MonoBehaviour {

	public bool pour;
	public bool defaultstate = true;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		GameObject cement_mixer_emitter = transform.gameObject;
		ParticleSystem cement_mixer_emitter_particlesystem = cement_mixer_emitter.GetComponent<ParticleSystem> ();

		if (defaultstate) {
			cement_mixer_emitter_particlesystem.GetComponent<Renderer> ().sortingOrder = -6;
		}
		if (pour) {
			cement_mixer_emitter_particlesystem.emissionRate = 500;
		} else {
			cement_mixer_emitter_particlesystem.emissionRate = 0;
		}
	}
}
