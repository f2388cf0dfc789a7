using UnityEngine;

/// <summary>
/// Opens the publisher's store search when this object's 2D collider is clicked.
/// </summary>
public class MoreGames : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Utility.isClicked_2D(this.GetComponent<Collider2D>()))
        {      
            Application.OpenURL("market://search?q=pub:Sample+Publisher");
        }
    }
}
