/*
 * Keeps an AudioSource and a button in step with the shared AppController.isMusic flag. Awake
 * applies the current setting. Each 2D click flips the flag and starts or stops playback, but
 * clicks are ignored while EscapeScript.isRatus is set. The button is shown only while music is
 * off.
 */
using UnityEngine;

public class Music : MonoBehaviour {
    public GameObject button;

	void Awake () {

        if (AppController.isMusic)
        {
            GetComponent<AudioSource>().Play();
            button.SetActive(false);
        }
        else
        {
            GetComponent<AudioSource>().Stop();
            button.SetActive(true);
        }
    }

	void Start(){
		
	}
	
	// Update is called once per frame
	void Update () {
        if (!EscapeScript.isRatus)
        {
            if (Utility.isClicked_2D(GetComponent<Collider2D>()))
            {
                if (AppController.isMusic == true)
                {
                    GetComponent<AudioSource>().Stop();
                    AppController.isMusic = false;
                    button.SetActive(true);
                }
                else
                {
                    GetComponent<AudioSource>().Play();
                    AppController.isMusic = true;
                    button.SetActive(false);
                }
            }
        }
	}
}
