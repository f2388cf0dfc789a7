/*
 * Each frame copies car.no into the Animator integer "no"; plus raises a counter shared by all
 * instances.
 */
using UnityEngine;
public class next_anim : MonoBehaviour {


	void Start () {
		
	}
	
	
	void Update () {
		
		gameObject.GetComponent<Animator>().SetInteger("no",car.no);
		
	}
	static public int count;
	void plus()
	{
		count++;
	}
}
