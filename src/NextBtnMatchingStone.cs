/*
 * Finishes the stone step for one finger once the shared newPinchZoom.isStone flag is raised,
 * checked each frame in Update. The finger comes from the static nailanimBack.f1–f5 flags, which
 * the sticker handler leaves set when stones follow. f1 to f5 map to index 0 to 4 of ObjToHandle
 * and refObj, to the anchors f1 to f5, and to one hand animator bool each. For the chosen finger
 * it moves the working finger's second child onto its reference, locks the placed pieces and parks
 * the decorated object on its anchor. It then clears the flags, records stonematchDone and returns
 * to the hand selection view.
 */
using UnityEngine;

public class NextBtnMatchingStone : MonoBehaviour
{
    /// <summary>
    /// Same roles as in the sticker handler: ObjToHandle[n] goes under anchor f(n+1), and refObj[n]
    /// receives fingerToUse's second child. Both need at least five entries.
    /// </summary>
    public GameObject[] ObjToHandle, refObj;
    public GameObject selection, stickerscrol,stonescrol, textureMain ,f1, f2, f3, f4, f5, fingerToUse, coloringObj, hand, btnObj, fingerClickObj;
    /// <summary>
    /// Static per-finger record of finished stone steps, indexed by AppController.previousFinger.
    /// It is not allocated in this class and must exist with enough entries before isStone is
    /// raised.
    /// </summary>
    public static bool[] stonematchDone;
    void Start()
    {
    }

    /// <summary>
    /// There is no stoneNumber check here: raising isStone always runs the finishing sequence, and
    /// clearing isStone at the end limits it to one frame.
    /// </summary>
    void Update()
    {
        if (newPinchZoom.isStone)
        {
            // Hides the working finger view before its second child is moved to a reference
            // object.
            fingerToUse.SetActive(false);

            // The f1 block covers index 0, anchor f1 and the "thumb" bool; the four blocks after
            // it repeat the sequence with the next index, anchor and bool.
            if (nailanimBack.f1)
            {
                // The parent setter keeps the world pose, so the first child of refObj[0] has its
                // local transform reset next to snap it onto the reference.
                fingerToUse.transform.GetChild(1).transform.parent = refObj[0].transform;
                GameObject stickerContainer = refObj[0].transform.GetChild(0).gameObject;
                stickerContainer.transform.localPosition = Vector3.zero;
                stickerContainer.transform.localRotation = Quaternion.identity;
                stickerContainer.transform.localScale = Vector3.one;

                // Skips the last child because the bound is childCount - 1. With 3 children,
                // children 0 and 1 move to (0, 4.93, 0) and child 2 stays put.
                for (int i = 0; i < stickerContainer.transform.childCount - 1; i++)
                {
                    stickerContainer.transform.GetChild(i).transform.localPosition = new Vector3(0, 4.93f, 0);
                }
                // Turns off the collider and newPinchZoom on every placed piece under
                // ObjToHandle[0]'s second child and hides each piece's first child, so the pieces
                // stop responding to input.
                for (int j = 0; j < ObjToHandle[0].transform.GetChild(1).transform.childCount; j++)
                {
                    ObjToHandle[0].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<Collider2D>().enabled = false;
                    ObjToHandle[0].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
                    ObjToHandle[0].transform.GetChild(1).transform.GetChild(j).transform.GetChild(0).GetComponent<newPinchZoom>().enabled = false;
                   
                }
               
                // After reparenting under f1, the position and scale resets put the object at the
                // anchor's origin; its rotation keeps its world value.
                ObjToHandle[0].transform.parent = f1.transform;
                ObjToHandle[0].transform.localScale = Vector3.one;

                ObjToHandle[0].transform.localPosition = Vector3.zero;

                // Shows the button, moves selection to the world origin, and sets the hand
                // Animator to speed 1 with "thumb" cleared.
                btnObj.SetActive(true);
                selection.transform.position = Vector3.zero;
                hand.GetComponent<Animator>().speed = 1;
                hand.GetComponent<Animator>().SetBool("thumb", false);
                
            }
            // Same sequence for index 1, anchor f2 and "indexfing".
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
            // Same sequence for index 2, anchor f3 and "middlefing".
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
            // Same sequence for index 3, anchor f4 and "ringfing".
            if (nailanimBack.f4)
            {
                fingerToUse.transform.GetChild(1).transform.parent = refObj[3].transform;
                Debug.Log("idaa");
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
            // Same sequence for index 4, anchor f5 and "ladyfing".
            if (nailanimBack.f5)
            {
                Debug.Log("thumb");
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
            // Clears the five finger flags and isStone, so this block does not run again next
            // frame. issticker is not touched here.
            nailanimBack.f1 = false;
            nailanimBack.f2 = false;
            nailanimBack.f3 = false;
            nailanimBack.f4 = false;
            nailanimBack.f5 = false;
            newPinchZoom.isStone = false;
            // Marks the stone step done for AppController.previousFinger, which must be a valid
            // index into stonematchDone.
            stonematchDone[AppController.previousFinger] = true;
            // Shows the tutorial hand hint, resets the button's "outside" bool and hides the
            // colouring, texture and both scroll panels, matching the sticker handler's finishing
            // path.
            nailSelectionTutorial.ShowHand();
            btnObj.GetComponent<Animator>().SetBool("outside", false);
            coloringObj.SetActive(false);
            textureMain.SetActive(false);
            stickerscrol.SetActive(false);
            stonescrol.SetActive(false);
        }
    }
}
