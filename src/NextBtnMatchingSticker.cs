/*
 * Finishes the sticker step of nail decoration for one finger once the shared
 * newPinchZoom.issticker flag is raised, checked each frame in Update. The finger is chosen by
 * whichever static nailanimBack.f1–f5 flag is set. f1 to f5 map to index 0 to 4 of ObjToHandle and
 * refObj, to the anchors f1 to f5, and to one hand animator bool each. If the current finger in
 * AppController has no stones, this step ends that finger's decoration: the decorated object is
 * parked on its anchor, every flag is cleared and the selection view returns. Otherwise only the
 * placed sticker pieces are locked and the stone scroll is opened, and the finger flags stay set
 * so NextBtnMatchingStone can finish the same finger.
 */
using UnityEngine;

public class NextBtnMatchingSticker : MonoBehaviour
{
    /// <summary>
    /// ObjToHandle[n] is the decorated object for finger n and is moved under anchor f(n+1).
    /// refObj[n] receives the second child of fingerToUse, and its own first child is reset.
    /// Indices 0 to 4 are used, so both arrays need at least five entries.
    /// </summary>
    public GameObject[] ObjToHandle, refObj;
    /// <summary>
    /// f1 to f5 are the parents the finished finger objects are moved under. hand holds the
    /// Animator whose finger bools are cleared. btnObj is shown, and its Animator's "outside" bool
    /// is reset, when a finger is finished.
    /// </summary>
    public GameObject selection, stickerscrol, stonescrol, textureMain,f1, f2, f3, f4, f5, fingerToUse, coloringObj, hand, btnObj,fingerClickObj;
    /// <summary>
    /// Static per-finger record, indexed by AppController.previousFinger, that the sticker step for
    /// that finger has run. It is not allocated in this class, so it must be created elsewhere with
    /// an entry for each finger index before issticker is raised.
    /// </summary>
    public static bool[] stickermatchDone;
    void Start()
    {
    }

    /// <summary>
    /// Polled every frame but does work only while issticker is true. Both branches clear that
    /// flag, so each raise of the flag is handled in a single frame.
    /// </summary>
    void Update()
    {   if (newPinchZoom.issticker)
            {
                // An empty stoneNumber array for the finger being decorated means no stone step
                // follows, so this branch closes the finger's decoration right after the stickers.
                if (AppController.curentHand.fingers[AppController.previousFinger].stoneNumber.Length == 0)
                {
                    // Hides the working finger view; the blocks below take its second child and
                    // carry it over to the matching reference object.
                    fingerToUse.SetActive(false);
                    // Each of the five blocks below runs the same sequence for one finger; only
                    // the array index, the anchor and the animator bool differ (this one is index
                    // 0, anchor f1, "thumb").
                    if (nailanimBack.f1)
                    {
                        // Assigning Transform.parent keeps the world pose, so the local position,
                        // rotation and scale of refObj[0]'s first child are reset afterwards to
                        // snap it onto the reference.
                        fingerToUse.transform.GetChild(1).transform.parent = refObj[0].transform;
                        GameObject stickerContainer = refObj[0].transform.GetChild(0).gameObject;
                        stickerContainer.transform.localPosition = Vector3.zero;
                        stickerContainer.transform.localRotation = Quaternion.identity;
                        stickerContainer.transform.localScale = Vector3.one;

                        // Stops one short of childCount, so the last child keeps its place. With 4
                        // children, children 0, 1 and 2 are set to (0, 4.93, 0) and child 3 is
                        // untouched; with no children the bound is -1 and the loop does not run.
                        for (int i = 0; i < stickerContainer.transform.childCount - 1; i++)
                        {
                            stickerContainer.transform.GetChild(i).transform.localPosition = new Vector3(0, 4.93f, 0);
                        }
                        // Each child of ObjToHandle[0]'s second child holds a placed piece as its
                        // first child. That piece has its Collider2D and newPinchZoom turned off
                        // and its own first child hidden, so it no longer takes touches or pinch
                        // input.
                        for (int j = 0; j < ObjToHandle[0].transform.GetChild(1).transform.childCount; j++)
                        {
                            ObjToHandle[0].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                            ObjToHandle[0].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                            ObjToHandle[0].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<newPinchZoom>().enabled = false;
                            
                        }
                       
                        // The parent setter keeps the world position, so the scale and position
                        // resets that follow place the object at f1's origin at unit local scale.
                        // Its rotation is not reset.
                        ObjToHandle[0].transform.parent = f1.transform;
                        ObjToHandle[0].transform.localScale = Vector3.one;

                        ObjToHandle[0].transform.localPosition = Vector3.zero;

                        // Shows btnObj, moves selection to the world origin, and sets the hand
                        // Animator back to speed 1 with this finger's bool cleared.
                        btnObj.SetActive(true);
                        selection.transform.position = Vector3.zero;
                        hand.GetComponent<Animator>().speed = 1;
                        hand.GetComponent<Animator>().SetBool("thumb", false);
                    }
                    // Same sequence as the f1 block for index 1, anchor f2 and the "indexfing"
                    // bool.
                    if (nailanimBack.f2)
                    {

                        fingerToUse.transform.GetChild(1).transform.parent = refObj[1].transform;
                        GameObject stickerContainer = refObj[1].transform.GetChild(0).gameObject;
                        stickerContainer.transform.localPosition = Vector3.zero;
                        stickerContainer.transform.localRotation = Quaternion.identity;
                        stickerContainer.transform.localScale = Vector3.one;

                        for (int i = 0; i < stickerContainer.transform.childCount - 1; i++)
                        {
                            stickerContainer.transform.GetChild(i).transform.localPosition = new Vector3(0, 4.93f, 0);
                        }

                        for (int j = 0; j < ObjToHandle[1].transform.GetChild(1).transform.childCount; j++)
                        {
                            ObjToHandle[1].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                            ObjToHandle[1].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                            ObjToHandle[1].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<newPinchZoom>().enabled = false;
                  
                        }

                        ObjToHandle[1].transform.parent = f2.transform;

                        ObjToHandle[1].transform.localScale = Vector3.one;
                        ObjToHandle[1].transform.localPosition = Vector3.zero;

                        btnObj.SetActive(true);
                        selection.transform.position = Vector3.zero;
                        hand.GetComponent<Animator>().speed = 1;
                        hand.GetComponent<Animator>().SetBool("indexfing", false);
                    }
                    // Same sequence for index 2, anchor f3 and the "middlefing" bool.
                    if (nailanimBack.f3)
                    {

                        fingerToUse.transform.GetChild(1).transform.parent = refObj[2].transform;
                        GameObject stickerContainer = refObj[2].transform.GetChild(0).gameObject;
                        stickerContainer.transform.localPosition = Vector3.zero;
                        stickerContainer.transform.localRotation = Quaternion.identity;
                        stickerContainer.transform.localScale = Vector3.one;

                        for (int i = 0; i < stickerContainer.transform.childCount - 1; i++)
                        {
                            stickerContainer.transform.GetChild(i).transform.localPosition = new Vector3(0, 4.93f, 0);
                        }

                        for (int j = 0; j < ObjToHandle[2].transform.GetChild(1).transform.childCount; j++)
                        {
                            ObjToHandle[2].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                            ObjToHandle[2].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                            ObjToHandle[2].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<newPinchZoom>().enabled = false;
                           
                        }
                        ObjToHandle[2].transform.parent = f3.transform;

                        ObjToHandle[2].transform.localScale = Vector3.one;
                        ObjToHandle[2].transform.localPosition = Vector3.zero;

                        btnObj.SetActive(true);
                        selection.transform.position = Vector3.zero;
                        hand.GetComponent<Animator>().speed = 1;
                        hand.GetComponent<Animator>().SetBool("middlefing", false);
                    }
                    // Same sequence for index 3, anchor f4 and the "ringfing" bool.
                    if (nailanimBack.f4)
                    {

                        fingerToUse.transform.GetChild(1).transform.parent = refObj[3].transform;
                        GameObject stickerContainer = refObj[3].transform.GetChild(0).gameObject;
                        stickerContainer.transform.localPosition = Vector3.zero;
                        stickerContainer.transform.localRotation = Quaternion.identity;
                        stickerContainer.transform.localScale = Vector3.one;

                        for (int i = 0; i < stickerContainer.transform.childCount - 1; i++)
                        {
                            stickerContainer.transform.GetChild(i).transform.localPosition = new Vector3(0, 4.93f, 0);
                        }

                        for (int j = 0; j < ObjToHandle[3].transform.GetChild(1).transform.childCount; j++)
                        {
                            ObjToHandle[3].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                            ObjToHandle[3].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                            ObjToHandle[3].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<newPinchZoom>().enabled = false;
                            
                        }
                        ObjToHandle[3].transform.parent = f4.transform;

                        ObjToHandle[3].transform.localScale = Vector3.one;
                        ObjToHandle[3].transform.localPosition = Vector3.zero;

                        btnObj.SetActive(true);
                        selection.transform.position = Vector3.zero;
                        hand.GetComponent<Animator>().speed = 1;
                        hand.GetComponent<Animator>().SetBool("ringfing", false);
                    }
                    // Same sequence for index 4, anchor f5 and the "ladyfing" bool.
                    if (nailanimBack.f5)
                    {

                        fingerToUse.transform.GetChild(1).transform.parent = refObj[4].transform;
                        GameObject stickerContainer = refObj[4].transform.GetChild(0).gameObject;
                        stickerContainer.transform.localPosition = Vector3.zero;
                        stickerContainer.transform.localRotation = Quaternion.identity;
                        stickerContainer.transform.localScale = Vector3.one;

                        for (int i = 0; i < stickerContainer.transform.childCount - 1; i++)
                        {
                            stickerContainer.transform.GetChild(i).transform.localPosition = new Vector3(0, 4.93f, 0);
                        }

                        for (int j = 0; j < ObjToHandle[4].transform.GetChild(1).transform.childCount; j++)
                        {
                            ObjToHandle[4].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                            ObjToHandle[4].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                            ObjToHandle[4].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<newPinchZoom>().enabled = false;
                            
                        }
                        ObjToHandle[4].transform.parent = f5.transform;
                        ObjToHandle[4].transform.localScale = Vector3.one;
                        ObjToHandle[4].transform.localPosition = Vector3.zero;

                        btnObj.SetActive(true);
                        selection.transform.position = Vector3.zero;
                        hand.GetComponent<Animator>().speed = 1;
                        hand.GetComponent<Animator>().SetBool("ladyfing", false);
                    }

                    // The five finger flags and both step flags are cleared together, so the next
                    // frame finds issticker false and nothing repeats. Clearing isStone as well
                    // keeps NextBtnMatchingStone from running for this finger.
                    nailanimBack.f1 = false;
                    nailanimBack.f2 = false;
                    nailanimBack.f3 = false;
                    nailanimBack.f4 = false;
                    nailanimBack.f5 = false;
                    newPinchZoom.isStone = false;
                    newPinchZoom.issticker = false;
                    // Marks this finger's sticker step as done; AppController.previousFinger must
                    // be a valid index into stickermatchDone.
                    stickermatchDone[AppController.previousFinger] = true;
                    // Resets the button's "outside" animator bool.
                    btnObj.GetComponent<Animator>().SetBool("outside", false);

                    // Shows the tutorial hand hint and hides the colouring, texture and both
                    // scroll panels to leave the decoration screens.
                    nailSelectionTutorial.ShowHand();
                    coloringObj.SetActive(false);
                    textureMain.SetActive(false);
                    stickerscrol.SetActive(false);
                    stonescrol.SetActive(false);


                } else
                {
                    // Stones follow: hint 3 is shown and only the selected finger's sticker pieces
                    // are locked. Nothing is reparented, and the f flags are left set so the stone
                    // handler can pick the same finger when isStone is raised.
                    nailSelectionTutorial.ChangeHint(3);
                    // Same locking loop as in the finishing path, applied to ObjToHandle[0] for
                    // f1; the four blocks below repeat it for indices 1 to 4.
                    if (nailanimBack.f1)
                    {
                        for (int j = 0; j < ObjToHandle[0].transform.GetChild(1).transform.childCount; j++)
                        {
                            ObjToHandle[0].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                            ObjToHandle[0].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                            ObjToHandle[0].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<newPinchZoom>().enabled = false;

                        }
                    }
                    if (nailanimBack.f2)
                    {
                        for (int j = 0; j < ObjToHandle[1].transform.GetChild(1).transform.childCount; j++)
                        {
                            ObjToHandle[1].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                            ObjToHandle[1].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                            ObjToHandle[1].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<newPinchZoom>().enabled = false;

                        }
                    }
                    if (nailanimBack.f3)
                    {
                        for (int j = 0; j < ObjToHandle[2].transform.GetChild(1).transform.childCount; j++)
                        {
                            ObjToHandle[2].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                            ObjToHandle[2].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                            ObjToHandle[2].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<newPinchZoom>().enabled = false;

                        }
                    }
                    if (nailanimBack.f4)
                    {
                        for (int j = 0; j < ObjToHandle[3].transform.GetChild(1).transform.childCount; j++)
                        {
                            ObjToHandle[3].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                            ObjToHandle[3].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                            ObjToHandle[3].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<newPinchZoom>().enabled = false;

                        }
                    }
                    if (nailanimBack.f5)
                    {
                        for (int j = 0; j < ObjToHandle[4].transform.GetChild(1).transform.childCount; j++)
                        {
                            ObjToHandle[4].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                            ObjToHandle[4].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                            ObjToHandle[4].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<newPinchZoom>().enabled = false;

                        }
                    }

                    // Records the sticker step and clears only issticker, ending this handler. The
                    // stone scroll is then shown and the sticker scroll hidden, moving decoration
                    // on to stones.
                    stickermatchDone[AppController.previousFinger] = true;
                    newPinchZoom.issticker = false;
                    stonescrol.SetActive(true);
                    stickerscrol.SetActive(false);

                }


            }

    }
}
