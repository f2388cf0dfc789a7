using UnityEngine;

public class ORandom : MonoBehaviour {

	public Sprite[] sp;
	float timer = 0.0f;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		if(timer > 2.0f){
			// Integer Random.Range excludes the upper bound, so only sp[0] or sp[1] is chosen.
			gameObject.GetComponent <SpriteRenderer>().sprite = sp[Random.Range(0, 2)];
			timer = 0.0f;
		}
	}
}
