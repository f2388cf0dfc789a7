/*
 * Switches on the assigned Logo and fish objects, or deactivates this component's own GameObject.
 */
using UnityEngine;

public class function1 : MonoBehaviour
{
    public GameObject Logo;
    public GameObject fish;

	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    void LogoOn()
    {
        Logo.SetActive(true);
        fish.SetActive(true);
    }

    void AnchorOff()
    {
        // Deactivating its own object also stops this component's Update.
        this.gameObject.SetActive(false);
    }
}
