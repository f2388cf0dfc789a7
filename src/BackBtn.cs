/*
 * Handles a back button that, when its own 2D collider is clicked and no dialogue is open, steps
 * the nail editor back one stage chosen by inspector flags. The isColoring, isStone and isEnd
 * branches run in that order within one click, so several flags set together all apply. Each
 * branch reads the static nailanimBack.f1 to f5 flags to decide which of the five finger objects
 * in ObjtoHandle to touch. It then shows or hides the panel objects assigned in the inspector. No
 * state is kept between frames; every effect is a direct change to scene objects.
 */
using UnityEngine;

public class BackBtn : MonoBehaviour
{
    /// <summary>
    /// Flags select which back step this button performs; isColoring, isStone and isEnd drive the
    /// branches in Update.
    /// </summary>
    public bool isStone;
    public bool isStiker;
    public bool isColoring;
    public bool isTexture;
    public bool isEnd;

    /// <summary>
    /// Parallel to myTextureforColoring: the coloring branch indexes both with the same counter up
    /// to this array's length, so the texture array must have at least as many entries.
    /// </summary>
    public GameObject[] myShineforColoring;
    public GameObject[] myTextureforColoring;
    public GameObject maintexture;
    public GameObject textureObj;
    public GameObject colorObj;
    public GameObject stoneObj;
    public GameObject stickerObj;
    /// <summary>
    /// Finger objects in order, where index 0 pairs with nailanimBack.f1 up to index 4 with f5; it
    /// needs an entry for every finger flag that can be set.
    /// </summary>
    public GameObject[] ObjtoHandle;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Utility.isClicked_2D is polled every frame against this object's own Collider2D, so the
        // button needs one attached and enabled.
        if (Utility.isClicked_2D(this.GetComponent<Collider2D>()))
        {
            // While AppController._isDialogue is set the click is ignored entirely, so an open
            // dialogue blocks all back steps.
            if (!AppController._isDialogue)
            {
                if (isColoring)
                {

                    // Returning to coloring re-enables painting, then each selected finger is
                    // moved back to the world origin.
                    AppController.isReadyToPaint = true;
                    if (nailanimBack.f1)
                    {
                        ObjtoHandle[0].transform.position = Vector3.zero;
                    }
                    if (nailanimBack.f2)
                    {
                        ObjtoHandle[1].transform.position = Vector3.zero;
                    }
                    if (nailanimBack.f3)
                    {
                        ObjtoHandle[2].transform.position = Vector3.zero;
                    }
                    if (nailanimBack.f4)
                    {
                        ObjtoHandle[3].transform.position = Vector3.zero;
                    }
                    if (nailanimBack.f5)
                    {
                        ObjtoHandle[4].transform.position = Vector3.zero;
                    }

                    colorObj.SetActive(true);
                    // Colliders on every shine and texture option are re-enabled so those options
                    // respond to clicks again.
                    for (int i = 0; i < myShineforColoring.Length; i++)
                    {
                        myShineforColoring[i].GetComponent<Collider2D>().enabled = true;
                        myTextureforColoring[i].GetComponent<Collider2D>().enabled = true;
                    }

                    // The main texture panel and texture object are hidden last so that only the
                    // coloring view stays visible.
                    maintexture.SetActive(false);
                    textureObj.SetActive(false);
                }
                if (isStone)
                {
                    // FindWithTag returns one object tagged stickerChild, or null; its parent is
                    // destroyed, taking the tagged child with it.
                    GameObject copyObj = GameObject.FindWithTag("stickerChild");
                    if (copyObj != null)
                    {
                        Destroy(copyObj.transform.parent.gameObject);
                    }
                    // Going back from stones swaps the sticker panel out for the texture panel.
                    stickerObj.SetActive(false);
                    textureObj.SetActive(true);
                }

                // Leaving the end step trims each selected finger back to its base children, then
                // shows stickers and hides stones.
                if (isEnd)
                {
                    if (nailanimBack.f1)
                    {
                        GameObject copyObj = GameObject.FindWithTag("stickerChild");
                        // With more than two children, everything from index 2 up is destroyed;
                        // for example, childCount 4 removes children 2 and 3 and keeps 0 and 1.
                        // Destroy takes effect at the end of the frame, so childCount stays fixed
                        // while the loop runs.
                        if (ObjtoHandle[0].transform.childCount > 2)
                        {
                            for (int i = 2; i < ObjtoHandle[0].transform.childCount; i++)
                            {
                                Destroy(ObjtoHandle[0].transform.GetChild(i).gameObject);
                            }
                        }
                        else if (copyObj == null)
                        {
                            // Reached only with two or fewer children and no tagged object. With
                            // exactly two, child 1 is destroyed and only child 0 remains; with one
                            // or none, nothing happens.
                            if (ObjtoHandle[0].transform.childCount > 1)
                            {
                                for (int i = 1; i < ObjtoHandle[0].transform.childCount; i++)
                                {
                                    Destroy(ObjtoHandle[0].transform.GetChild(i).gameObject);
                                }
                            }
                        }
                        if (copyObj != null)
                        {
                            // When a tagged object exists, the first child of child 1 gets its
                            // collider back and its own first child is shown; this assumes child 1
                            // exists and has that nested child.
                            ObjtoHandle[0].transform.GetChild(1).transform.GetChild(0).GetComponent<Collider2D>().enabled = true;
                            ObjtoHandle[0].transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);
                        }
                    }
                    // Fingers 2 to 5 repeat the same trimming on ObjtoHandle[1] to [4], so a
                    // change to one block must be copied to the others.
                    if (nailanimBack.f2)
                    {
                        GameObject copyObj = GameObject.FindWithTag("stickerChild");
                        if (ObjtoHandle[1].transform.childCount > 2)
                        {
                            for (int i = 2; i < ObjtoHandle[1].transform.childCount; i++)
                            {
                                Destroy(ObjtoHandle[1].transform.GetChild(i).gameObject);
                            }
                        }
                        else if (copyObj == null)
                        {
                            if (ObjtoHandle[1].transform.childCount > 1)
                            {
                                for (int i = 1; i < ObjtoHandle[1].transform.childCount; i++)
                                {
                                    Destroy(ObjtoHandle[1].transform.GetChild(i).gameObject);
                                }
                            }
                        }
                        if (copyObj != null)
                        {
                            ObjtoHandle[1].transform.GetChild(1).transform.GetChild(0).GetComponent<Collider2D>().enabled = true;
                            ObjtoHandle[1].transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);
                        }
                    }
                    if (nailanimBack.f3)
                    {
                        GameObject copyObj = GameObject.FindWithTag("stickerChild");
                        if (ObjtoHandle[2].transform.childCount > 2)
                        {
                            for (int i = 2; i < ObjtoHandle[2].transform.childCount; i++)
                            {
                                Destroy(ObjtoHandle[2].transform.GetChild(i).gameObject);
                            }
                        }
                        else if (copyObj == null)
                        {
                            if (ObjtoHandle[2].transform.childCount > 1)
                            {
                                for (int i = 1; i < ObjtoHandle[2].transform.childCount; i++)
                                {
                                    Destroy(ObjtoHandle[2].transform.GetChild(i).gameObject);
                                }
                            }
                        }
                        if (copyObj != null)
                        {
                            ObjtoHandle[2].transform.GetChild(1).transform.GetChild(0).GetComponent<Collider2D>().enabled = true;
                            ObjtoHandle[2].transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);
                        }
                    }
                    if (nailanimBack.f4)
                    {
                        GameObject copyObj = GameObject.FindWithTag("stickerChild");
                        if (ObjtoHandle[3].transform.childCount > 2)
                        {
                            for (int i = 2; i < ObjtoHandle[3].transform.childCount; i++)
                            {
                                Destroy(ObjtoHandle[3].transform.GetChild(i).gameObject);
                            }
                        }
                        else if (copyObj == null)
                        {
                            if (ObjtoHandle[3].transform.childCount > 1)
                            {
                                for (int i = 1; i < ObjtoHandle[3].transform.childCount; i++)
                                {
                                    Destroy(ObjtoHandle[3].transform.GetChild(i).gameObject);
                                }
                            }
                        }
                        if (copyObj != null)
                        {
                            ObjtoHandle[3].transform.GetChild(1).transform.GetChild(0).GetComponent<Collider2D>().enabled = true;
                            ObjtoHandle[3].transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);
                        }

                    }
                    if (nailanimBack.f5)
                    {
                        GameObject copyObj = GameObject.FindWithTag("stickerChild");
                        if (ObjtoHandle[4].transform.childCount > 2)
                        {
                            for (int i = 2; i < ObjtoHandle[4].transform.childCount; i++)
                            {
                                Destroy(ObjtoHandle[4].transform.GetChild(i).gameObject);
                            }
                        }
                        else if (copyObj == null)
                        {
                            if (ObjtoHandle[4].transform.childCount > 1)
                            {
                                for (int i = 1; i < ObjtoHandle[4].transform.childCount; i++)
                                {
                                    Destroy(ObjtoHandle[4].transform.GetChild(i).gameObject);
                                }
                            }
                        }
                        if (copyObj != null)
                        {
                            ObjtoHandle[4].transform.GetChild(1).transform.GetChild(0).GetComponent<Collider2D>().enabled = true;
                            ObjtoHandle[4].transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);
                        }
                    }
                    // After all selected fingers are handled, the sticker panel is shown and the
                    // stone panel hidden.
                    stickerObj.SetActive(true);
                    stoneObj.SetActive(false);
                }
            }
         
        }
    }
}
