/*
 * Starts looping background music at 0.8 volume when music is enabled, and keeps the object alive
 * across scene loads.
 */
using UnityEngine;

public class SoundInit : MonoBehaviour {
	public static bool AudioBegin = false;
	public AudioClip SoundClip;
	AudioSource SoundSource;
	
	void Awake()
	{
		if (AppController.isMusic == true)	{
			// The static flag stops a second player from starting when a later scene holds another
			// SoundInit.
			if(!AudioBegin)
			{
				DontDestroyOnLoad(gameObject);
				SoundSource = gameObject.AddComponent<AudioSource>();
				SoundSource.loop = true;
				SoundSource.clip = SoundClip;
				SoundSource.volume = 0.8f;
				SoundSource.Play();
				AudioBegin = true;
			}
		}
	}
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
