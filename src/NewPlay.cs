using UnityEngine;

/// <summary>
/// Starts a short delay after a tap, then loads the next scene.
/// </summary>
public class NewPlay : MonoBehaviour {
 bool tapped=false;
 float timer;
	// Use this for initialization
	void Start () {
       


    }

    // Update is called once per frame
    void Update () {
        
        if (Utility.isClicked_2D(GetComponent<Collider2D>())) {
            // Once set, this is never cleared, so the load goes ahead even if the player taps only
            // once.
            tapped = true;
        }
        if (tapped)
        {
            timer += Time.deltaTime;
            // Waits half a second, presumably so the tap can play out. The load request then
            // repeats every frame until the scene changes.
            if (timer > 0.5f)
                Application.LoadLevel(2);
        }      

    }

 
}
