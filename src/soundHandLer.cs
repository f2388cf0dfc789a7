/*
 * Offers static access to one AudioSource and a clip list that Start copies from the inspector
 * array. Start must run before any static call.
 */
using UnityEngine;
using System.Collections.Generic;

public class soundHandLer : MonoBehaviour {

	public AudioClip[] sound;
	private static List<AudioClip> _sound;
	private static AudioSource source;

	void Start () {
		_sound = new List<AudioClip> ();
		source = GetComponent<AudioSource> ();
		foreach (AudioClip clip in sound) {
			_sound.Add(clip);
		}

	}

	void Update () {
	
	}

	/// <summary>
	/// Does nothing while AppController.isMusic is false; otherwise it replaces and restarts the
	/// current clip, looping by default.
	/// </summary>
	public static void playClip(int index, bool isLoop = true){
		if (AppController.isMusic) {
			if(isLoop)
				source.loop = true;
			else
				source.loop = false;

			source.clip = _sound [index];
			source.Play ();

		}
	}

	public static void stopSound(){
		source.Stop ();
	}

}
