using UnityEngine;

/// <summary>
/// This only holds Inspector references, and Start and Update do no work.
/// </summary>
public class TerminateCheck : MonoBehaviour {
	public GameObject sceneChange;
	public GameObject oldQuitDial;
	public GameObject nailZoom;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
