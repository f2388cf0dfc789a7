using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashToMain : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// This needs a collider on the object. Any click or tap loads scene 1.
	/// </summary>
	void OnMouseDown(){
		SceneManager.LoadScene (1);
		
	}
}
