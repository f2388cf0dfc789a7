using UnityEngine;

/// <summary>
/// Alpha comes from value, which Update pushes onto the bg sprite every frame.
/// </summary>
public class bg_color : MonoBehaviour
{
    public float value;
    public GameObject bg;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        bg.GetComponent<SpriteRenderer>().color= new Color(255, 255, 255, value);
    }
    void add()
    {
        // Each call adds half, so two calls take alpha from 0 to 1.
        value = value + 0.5F;
    }
}
