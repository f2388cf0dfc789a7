using UnityEngine;

public class activeOtherCaps : MonoBehaviour {


	void Start () {
	
	}
	

	void Update () {
	
	}
	/// <summary>
	/// When enabled during matching, resets the selected paint color to 0 and marks painting ready.
	/// </summary>
	void OnEnable()
	{
		if (AppController.isMatching) {
			{
				AppController.paintColorSelected=0;
				AppController.isReadyToPaint=true;}}
	}
	public void ActiveCaps()
	{
		// Activates each direct child's third child.
		for(int i=0;i<transform.childCount;i++)
		{
			transform.GetChild (i).GetChild (2).gameObject.SetActive(true);
		}
	}

}
