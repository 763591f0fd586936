/*
 * Caches a particle system's main module for use every frame.
 */
using UnityEngine;
using ParticleSystem = UnityEngine.ParticleSystem;

public class UIAnimatorParticle : MonoBehaviour {
	/// <summary>
	/// MainModule is a struct view, and setting its properties writes through to the particle
	/// system.
	/// </summary>
	private ParticleSystem.MainModule thisParticleSysMain;
	private void Start() { }
	private void Update() { }
}
