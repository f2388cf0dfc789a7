/*
 * Polls newColoring.matchingDone each frame and, once a color match finishes, moves the editor to
 * the next stage for the finger in AppController.previousFinger. That finger's data in
 * AppController.curentHand picks the stage, checking texture first, then sticker, then stone. The
 * chosen branch shows that stage's panels, sets its hint and hides the coloring object. The flag
 * is cleared afterwards, so the work runs once per match.
 */
using UnityEngine;

public class colorMatchingDone : MonoBehaviour
{
    public GameObject thumbtexture;
    public GameObject index1Texture;
    public GameObject index2Texture;
    public GameObject index3Texture;
    public GameObject index4Texture;
    public GameObject f1;
    public GameObject f2;
    public GameObject f3;
    public GameObject f4;
    public GameObject f5;

    public GameObject textureScrol;
    public GameObject stickerscrol;
    public GameObject stonescrol;
    public GameObject textureMain;
    public GameObject coloringObj;

    public static bool myColorMatched;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (newColoring.matchingDone)
        {
            // A textureNumber other than -1 wins regardless of sticker or stone data; for example,
            // textureNumber 2 with stickerNumber 0 still goes to the texture step with hint 1.
            if (AppController.curentHand.fingers[AppController.previousFinger].textureNumber == -1)
            {
                if (AppController.curentHand.fingers[AppController.previousFinger].stickerNumber == -1)
                {
                    // With no texture and no sticker, an empty stoneNumber array leaves every
                    // panel as it was, and only the flags below are cleared.
                    if (AppController.curentHand.fingers[AppController.previousFinger].stoneNumber.Length == 0)
                    {
                    }
                    else
                    {
                        // The stone step leaves finger positions untouched, unlike the sticker and
                        // texture branches.
                        AppController.isReadyToPaint = false;
                        nailSelectionTutorial.ChangeHint(3);
                        textureMain.SetActive(true);
                        stonescrol.SetActive(true);
                        coloringObj.SetActive(false);
                    }
                }
                else
                {
                    // In the sticker step, painting is stopped and each selected finger object is
                    // raised to (0, 0.81, 0) before the sticker scroll is shown with hint 2.
                    AppController.isReadyToPaint = false;
                    if (nailanimBack.f1)
                    {
                        f1.transform.position = new Vector3(0, 0.81f, 0);
                    }
                    if (nailanimBack.f2)
                    {
                        f2.transform.position = new Vector3(0, 0.81f, 0);
                    }
                    if (nailanimBack.f3)
                    {
                        f3.transform.position = new Vector3(0, 0.81f, 0);
                    }
                    if (nailanimBack.f4)
                    {
                        f4.transform.position = new Vector3(0, 0.81f, 0);
                    }
                    if (nailanimBack.f5)
                    {
                        f5.transform.position = new Vector3(0, 0.81f, 0);
                    }
                    nailSelectionTutorial.ChangeHint(2);
                    textureMain.SetActive(true);
                    stickerscrol.SetActive(true);
                    coloringObj.SetActive(false);
                }
            }
            else
            {
                nailSelectionTutorial.ChangeHint(1);
                AppController.isReadyToPaint = false;
                // Each selected finger shows its own texture object, pairing thumbtexture with f1
                // through index4Texture with f5, and moves to the same raised position.
                if (nailanimBack.f1)
                {
                    thumbtexture.SetActive(true);
                    f1.transform.position = new Vector3(0, 0.81f, 0);
                }
                if (nailanimBack.f2)
                {
                    index1Texture.SetActive(true);
                    f2.transform.position = new Vector3(0, 0.81f, 0);
                }
                if (nailanimBack.f3)
                {
                    index2Texture.SetActive(true);
                    f3.transform.position = new Vector3(0, 0.81f, 0);
                }
                if (nailanimBack.f4)
                {
                    index3Texture.SetActive(true);
                    f4.transform.position = new Vector3(0, 0.81f, 0);
                }
                if (nailanimBack.f5)
                {
                    index4Texture.SetActive(true);
                    f5.transform.position = new Vector3(0, 0.81f, 0);
                }
                textureScrol.SetActive(true);
                textureMain.SetActive(true);
                coloringObj.SetActive(false);
            }
            // Clearing both flags here stops the transition from repeating on the next frame.
            newColoring.matchingDone = false;
            selectNailPolish.myColorMatched = false;
        }
    }
}
