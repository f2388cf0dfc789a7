using UnityEngine;

public class AnimatorOff : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// This needs an Animator on the same object, or the call throws.
    /// </summary>
    public void OffAnimator()
    {
        this.gameObject.GetComponent<Animator>().enabled = false;
    }
}
