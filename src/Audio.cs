using UnityEngine;

public class Audio : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// If an object named "GamePlayM" exists, it is destroyed and SoundInit.AudioBegin is
		// cleared.
		GameObject tempGameObject =  GameObject.Find ("GamePlayM") as GameObject;
		if(tempGameObject)
		{
			SoundInit.AudioBegin = false;
			Destroy(tempGameObject);
		}
	}
	
	void Start () {
		
	}

	void Update () {

	}
}
