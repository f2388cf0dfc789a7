/*
 * Acts as a swatch in a color or pattern scroll. A non-polish swatch loads its sprite from
 * Resources by name. Its handlers either set the shared polish color or copy its sprite onto apply
 * and restart newColoring1.
 */
using UnityEngine;
using UnityEngine.UI ; 

public class SelectColorScrol : MonoBehaviour {

	public string path ; 
	public GameObject apply ; 
	public bool polish ; 
	public int ind; 
	public bool isLock;

void Awake()
{
	// Polish swatches keep their assigned image; others load path plus this object's name.
	if(polish == false)
		GetComponent<Image>().sprite = Resources.Load<Sprite>(path + gameObject.name);
}
	public void polishColor()
	{
		// ind must be a valid index into the target's colorValue.
		AppController.c = apply.GetComponent<newColoring>().colorValue[ind];		
	}
	public void  NewColorWork()
	{
		// A locked swatch applies only when the PlayerPrefs key named after this object equals 1.
		if(isLock == true)
		{
			if(PlayerPrefs.GetInt(gameObject.name) == 1)
			{
				apply.transform.GetComponent<SpriteRenderer>().sprite = GetComponent<Image>().sprite;
				apply.GetComponent<newColoring1>().Start();
			}
		}else
		{
			apply.transform.GetComponent<SpriteRenderer>().sprite = GetComponent<Image>().sprite;
			apply.GetComponent<newColoring1>().Start();
		}
	}
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
