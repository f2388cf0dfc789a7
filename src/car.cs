using UnityEngine;

public class car : MonoBehaviour
{
    /// <summary>
    /// Static, so every car instance shares one count.
    /// </summary>
    public static int no;
    public GameObject voloume;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
    }
    void inc()
    {
        no++;
    }
    void sound()
    {
        this.gameObject.GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Plays voloume's AudioSource; sound plays this object's own.
    /// </summary>
    void car_sound()
    {
        voloume.GetComponent<AudioSource>().Play(); 
    }
}
