using UnityEngine;

public class book_next : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Each frame copies stars.count into the Animator's integer parameter "no".
		GetComponent<Animator>().SetInteger("no",stars.count);

	}

	void sound()
	{
		gameObject.GetComponent<AudioSource>().Play ();
	}

}
