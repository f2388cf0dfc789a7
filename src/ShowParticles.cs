using UnityEngine;

/// <summary>
/// Plays the matching screen's particles: the celebration, and the click at a position.
/// </summary>
public class ShowParticles : MonoBehaviour {

	public ParticleSystem celebration;
	public ParticleSystem click;

	static ShowParticles instance;

	void Awake () {
		instance = this;
	}

	public static void Celebration(){
		instance.celebration.Play ();
	}

	public static void ClickCall(Vector3 position){
		instance.click.transform.position = position;
		instance.click.Play ();
	}
}
