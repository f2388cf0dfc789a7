using UnityEngine;
using System.Collections.Generic;

public class soundHandLer : MonoBehaviour {

	public AudioClip[] sound;
	private static List<AudioClip> _sound;
	private static AudioSource source;

	void Start () {
		_sound = new List<AudioClip> ();
		source = GetComponent<AudioSource> ();
		foreach (AudioClip temp in sound) {
			_sound.Add(temp);
		}

	}

	void Update () {
	
	}

	/// <summary>
	/// source is static and set in Start, so a call before that finds it null. Nothing plays unless
	/// AppController.isMusic is set.
	/// </summary>
	public static void playClip(int index, bool isLoop = true){
		if (AppController.isMusic) {
			if(isLoop)
				source.loop = true;
			else
				source.loop = false;

			source.clip = _sound [index];
			source.GetComponent<AudioSource> ().Play ();

		}
	}

	public static void stopSound(){
		source.GetComponent<AudioSource> ().Stop ();
	}

}
