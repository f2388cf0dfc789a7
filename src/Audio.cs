/*
 * On awake, destroys the object named GamePlayM, if one exists, and clears SoundInit.AudioBegin.
 */
using UnityEngine;

public class Audio : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		GameObject gamePlayMusic = GameObject.Find ("GamePlayM");
		if(gamePlayMusic)
		{
			SoundInit.AudioBegin = false;
			Destroy(gamePlayMusic);
		}
	}
	
	void Start () {
		
	}

	void Update () {

	}
}
