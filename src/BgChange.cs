/*
 * Swaps a sprite on each click of this object's collider while no dialogue is open, and plays its
 * AudioSource when music is on. It loads Resources sprites named path plus a number in brackets.
 * When isBg is false, the finger renderer also changes, to an asset named path plus the bare
 * number, such as "path 2".
 */
using UnityEngine;

public class BgChange : MonoBehaviour 
{
	public GameObject bg;
	public GameObject finger;
	public GameObject cushion;
	public string path;
	public string cushionPath;
	int count;
	public int limit;
	public bool isBg;

	// Use this for initialization
	void Start () 
	{
		if(isBg) {
		// Random.Range with int bounds excludes the upper bound, so this picks one of (0) to
		// (limit-1).
		bg.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite>(path+" "+"("+Random.Range(0,limit)+")");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Utility.isClicked_2D (gameObject.GetComponent<Collider2D>()) && !AppController._isDialogue)  {

			if(AppController.isMusic) {
				GetComponent<AudioSource> ().Play();
			}

			if(isBg) {
				// count runs from 0 to limit-1 and then wraps. With limit 3, clicks load (0), (1),
				// (2), (0), and the first click shows (0) even if Start picked a random one.
				bg.GetComponent<SpriteRenderer> ().sprite =Resources.Load<Sprite>(path+" "+"("+count+")");
				count++;
				if(count==limit)
				{
					count=0;
				}
			}
			



			if(!isBg) {
			bg.GetComponent<SpriteRenderer> ().sprite =Resources.Load<Sprite>(path+" "+"("+count+")");
			finger.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite> (path + " " + count);
			count++;
					if(count==limit)
					{
						count=0;
					}
			}


		}
	}
}
