using UnityEngine;

/// <summary>
/// Turns off its own Animator; expected to be called by name, such as from an animation event.
/// </summary>
public class disableAnim : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void DisableMyANim()
    {
        this.gameObject.GetComponent<Animator>().enabled = false;
    }
}
