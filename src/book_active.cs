using UnityEngine;

public class book_active : MonoBehaviour
{
    public GameObject obj;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Only turns obj on; nothing here turns it off.
    /// </summary>
    void show()
    {
        obj.SetActive(true);
    }
}
