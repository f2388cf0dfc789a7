using UnityEngine;

public class book : MonoBehaviour
{
    public GameObject obj;
    public static int count;
    // Start is called before the first frame update
    void Start()
    {
        // Hidden at start until show turns it on.
        obj.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // The Animator's "no" follows tower_next.count, not this class's own count.
        this.GetComponent<Animator> ().SetInteger ("no", tower_next.count);
    }
    void show()
    {
        obj.SetActive(true);
    }
    void add()
    {
        count++;
    }

}
