/*
 * Counts WaitForIt calls in a static counter. On the third call it turns pending texture, sticker
 * and stone matches into done flags, then hides this object.
 */
using UnityEngine;

public class completionAnim : MonoBehaviour
{
    public static int counter;
     
    // Use this for initialization
    void Start()
    {
     
    }

    // Update is called once per frame
    void Update()
    {
        if (counter>2)
        {
            // The counter is reset first so the next run starts from zero, since the object is
            // deactivated below.
            counter = 0;
            
            if (textureChange.istextureMatch)
            {textureChange.matchingDone = true;
        Debug.Log("TextureMatch");
            }
            if (newPinchZoom.isStickerMatched)
            {newPinchZoom.issticker = true;
            }
            if (newPinchZoom.isStoneMatched)
            {newPinchZoom.isStone = true;
                Debug.Log("StoneMatch");
            }
            gameObject.SetActive(false);
        }
    }
    void WaitForIt() 
    {
        counter++;
    }
}
