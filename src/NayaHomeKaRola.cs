using UnityEngine;

public class NayaHomeKaRola : MonoBehaviour
{
		public GameObject fingerZoomedNailPolish;

		// Use this for initialization
		void Start ()
		{
		
		}
	
		// Update is called once per frame
		void Update ()
		{
				// A click here closes the zoomed finger polish view.
				if (Utility.isClicked_2D (GetComponent<Collider2D> ()) == true) {
						fingerZoomedNailPolish.SetActive (false);
				}
				
		}
}
