/*
 * Turns a clickable nail into the entry point for editing that finger. A click plays the nail and
 * button animations, hides the prompt, and one second later enables painting through Fun. In
 * matching mode it also records the finger in AppController.previousFinger, which
 * colorMatchingDone reads. It then resets the static match flags used by the stone, sticker and
 * texture steps.
 */
using UnityEngine;

public class clickNail : MonoBehaviour
{
    public bool shar;
    public bool againClick;
    public bool againClick1;

    public GameObject nailtoAnim;
    public GameObject share;
    public GameObject textureAgain;
    public GameObject textureAgainColor;

    public string nailBool;
    public GameObject texture;
    public GameObject shine;

    public GameObject btnObj;

    public GameObject fingerClickObj;
    public int fingNum;

    public static int fingCount;
    #region Variables
    #endregion
    // Start is called before the first frame update
    void Start()
    {
        // Start fills the static stone and sticker match arrays with five false entries and zeroes
        // fingCount; as these are static, every instance's Start resets them again.
        NextBtnMatchingStone.stonematchDone = new bool[5];
        for (int i = 0; i < NextBtnMatchingStone.stonematchDone.Length; i++)
        {
            NextBtnMatchingStone.stonematchDone[i] = false;
        }
        NextBtnMatchingSticker.stickermatchDone = new bool[5];
        for (int i = 0; i < NextBtnMatchingSticker.stickermatchDone.Length; i++)
        {
            NextBtnMatchingSticker.stickermatchDone[i] = false;
        }
        fingCount = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (Utility.isClicked_2D(this.gameObject.GetComponent<Collider2D>()))
        {
            if (!AppController._isDialogue)
            {
                if (againClick1)
                {
                    textureAgainColor.SetActive(false);
                }
                if (againClick)
                {
                    textureAgain.SetActive(false);
                }
                if (shar)
                {
                    share.SetActive(false);
                }
                if (AppController.isMusic)
                {
                    this.GetComponent<AudioSource>().Play();
                }
                // Fun is called by name after one second, so renaming it breaks the delay
                // silently; the animations below start at once.
                Invoke("Fun", 1f);
                nailtoAnim.GetComponent<Animator>().enabled = true;
                nailtoAnim.GetComponent<Animator>().SetBool(nailBool, true);
                btnObj.GetComponent<Animator>().SetBool("outside", true);

                // The nail's own Animator and sprite are switched off so the clicked prompt
                // disappears.
                this.gameObject.GetComponent<Animator>().enabled = false;
                this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
                fingerClickObj.SetActive(false);

                if (AppController.isMatching)
                {
                    fingCount++;

                    newPinchZoom.isStickerMatched = false;
                    newPinchZoom.isStoneMatched = false;

                    // Disabling the collider here keeps a matching-mode finger from being counted
                    // twice in fingCount.
                    this.gameObject.GetComponent<Collider2D>().enabled = false;
                    AppController.previousFinger = fingNum;
                    nailSelectionTutorial.FingerSelection(fingNum);
                    newPinchZoom.isStone = false;
                    newPinchZoom.issticker = false;
                    textureChange.matchingDone = false;
                }
            }
         
        }
    }
    void Fun()
    {
        // Painting is allowed only now, after the delay, by enabling newColoring on both shine and
        // texture and clearing maskapplying.spritechk.
        AppController.isReadyToPaint = true;
        shine.GetComponent<newColoring>().enabled = true;
        texture.GetComponent<maskapplying>().spritechk = false;
        texture.GetComponent<newColoring>().enabled = true;
    }
}
