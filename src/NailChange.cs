/*
 * Cycles a hand's nail design each time this object's 2D collider is clicked while no dialogue is
 * flagged. Update detects the click, optionally plays a sound, advances the background sprite
 * through three bg entries, and calls one of five nailN methods chosen by count, which then steps
 * to the next design. Each nailN method rewrites the same targets in the same order: dark overlays
 * on child 6 (only when coloring), white sprites on child 5, the five layer sprites on children
 * 0–4, a mask rebuild through maskapplying, six texture mask Images, and mainMask's placement. The
 * static AppController flags are read at every click, and in matching mode GenerateHand also
 * receives the design's second sprite.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Designs differ only in the sprite array, the Resources folder and the mainMask numbers; the five
/// nailN methods share one structure, so a change to that structure must be made in all five.
/// </summary>
public class NailChange : MonoBehaviour {

    /// <summary>
    /// When true, each design also replaces the Image sprite on child 6 of every finger with that
    /// design's "dark" sprite; when false, child 6 is never touched.
    /// </summary>
    public bool coloring;
    /// <summary>
    /// Finger roots addressed by child index: children 0–4 need SpriteRenderers, child 5 needs a
    /// SpriteRenderer and a maskapplying, and child 6 needs an Image only when coloring is set.
    /// </summary>
    public GameObject first, midle, thumb, third, little;

    /// <summary>
    /// Only its SpriteRenderer is used; its sprite is compared by reference against bg[0], bg[1]
    /// and bg[2] on each click.
    /// </summary>
    public GameObject nailbg;

    /// <summary>
    /// All six receive the current design's first sprite (index 0) through their Image components.
    /// </summary>
    public GameObject texturemaske1, texturemask2, texturemaske3, texturemask4, texturemaske5, texturemask6;
    /// <summary>
    /// Each NailN array is read at indices 0–4, so it needs at least five entries; bg needs at
    /// least three, and Start reads Nail0[1].
    /// </summary>
    public Sprite[] Nail0, Nail1, Nail2, Nail3, Nail4, bg;

    /// <summary>
    /// Its RectTransform position is set for every design, while its sizeDelta is set only outside
    /// matching mode.
    /// </summary>
    public GameObject mainMask;

    /// <summary>
    /// Index of the design applied by the next click, always 0–4. Starting at 1 gives the order 1,
    /// 2, 3, 4, 0, 1..., so design 0 is reached only after nail4 wraps the count.
    /// </summary>
    int count = 1;
    /// <summary>
    /// In matching mode this hands design 0's second sprite to GenerateHand before any click; the
    /// first click then moves on to design 1 because count starts at 1.
    /// </summary>
    private void Start()
    {
        if(AppController.isMatching)
        {
            GenerateHand.ChangeSprite(Nail0[1]);
        }
    }
    /// <summary>
    /// Polled every frame; all work is gated on the click test and on the dialogue flag being
    /// false, so clicks during a dialogue change nothing.
    /// </summary>
    void Update () {
        if (Utility.isClicked_2D(gameObject.GetComponent<Collider2D>()) && !AppController._isDialogue)
        {
            // The AudioSource on this same object plays only when the music flag is set; the
            // design still changes when it is off.
            if (AppController.isMusic)
            {
                GetComponent<AudioSource>().Play();
            }
            // The background cycles bg[0] to bg[1] to bg[2] and back, independent of count. If the
            // sprite matches none of the three, no branch runs and the background stays as it is.
            // With three backgrounds and five designs, a given pairing recurs every 15 clicks:
            // starting on bg[0], click 1 gives bg[1] with design 1 and click 3 gives bg[0] with
            // design 3.
            if (nailbg.GetComponent<SpriteRenderer>().sprite == bg[0])
            {
                nailbg.GetComponent<SpriteRenderer>().sprite = bg[1];
            }
            else if (nailbg.GetComponent<SpriteRenderer>().sprite == bg[1])
            {
                nailbg.GetComponent<SpriteRenderer>().sprite = bg[2];
            }
            else if (nailbg.GetComponent<SpriteRenderer>().sprite == bg[2])
            {
                nailbg.GetComponent<SpriteRenderer>().sprite = bg[0];
            }
            // The else-if chain applies exactly one design per click and advances count; because
            // only 0–4 are ever assigned, one branch always matches.
            if (count == 0)
            {
                nail0();
                count = 1;
            }
            else if (count == 1)
            {
                nail1();
                count = 2;
            }
            else if (count == 2)
            {
                nail2();
                count = 3;
            }
            else if (count == 3)
            {
                nail3();
                count = 4;
            }
            else if (count == 4)
            {
                nail4();
                count = 0;
            }
        }
    }

    /// <summary>
    /// Applies design 0 to all five fingers. For each finger, CreateDummySprite on child 5 runs
    /// only after child 5's new white sprite and the finger's layer sprites are in place.
    /// </summary>
    void nail0()
    {
        // Resources.Load returns null when no asset exists at the path, which would leave these
        // Images without a sprite.
        if (coloring)
        {
            first.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail0/dark");
            midle.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail0/dark");
            thumb.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail0/dark");
            third.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail0/dark");
            little.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail0/dark");
        }
        // The white sprite on child 5 is replaced for every finger whether or not coloring is set.
        first.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail0/white");
        midle.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail0/white");
        thumb.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail0/white");
        third.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail0/white");
        little.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail0/white");


        // Copies Nail0[i] to child i for i = 0..4, so the array order must match the child order
        // under each finger.
        for (int i = 0; i <= 4; i++)
        {
            first.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail0[i];

        }
        // Runs once per finger, right after that finger's layers are updated.
        first.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();

        for (int i = 0; i <= 4; i++)
        {
            midle.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail0[i];

        }
        midle.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();
        for (int i = 0; i <= 4; i++)
        {
            thumb.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail0[i];

        }
        thumb.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();
        for (int i = 0; i <= 4; i++)
        {
            third.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail0[i];

        }
        third.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();
        for (int i = 0; i <= 4; i++)
        {
            little.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail0[i];

        }
        little.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();

        // The six mask Images all take the base layer Nail0[0], the same sprite as each finger's
        // child 0.
        texturemaske1.GetComponent<Image>().sprite = Nail0[0];
        texturemask2.GetComponent<Image>().sprite =Nail0[0];
        texturemaske3.GetComponent<Image>().sprite = Nail0[0];
        texturemask4.GetComponent<Image>().sprite = Nail0[0];
        texturemaske5.GetComponent<Image>().sprite = Nail0[0];
        texturemask6.GetComponent<Image>().sprite = Nail0[0];
        // In matching mode GenerateHand gets index 1 of the design, not index 0 as the mask Images
        // do.
        if (AppController.isMatching)
        {
            GenerateHand.ChangeSprite(Nail0[1]);
        }
        // Matching mode moves mainMask and leaves its sizeDelta as it was; otherwise both are set.
        // For design 0 this gives (-0.01, 0.08) in matching mode, or (0, 0.19) with a size of 4.85
        // × 4.7 otherwise.
        if(AppController.isMatching)
        {
            mainMask.GetComponent<RectTransform>().localPosition = new Vector3(-0.01f,0.08f,0);
        }
        else
        {
            mainMask.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0.19f, 0);
            mainMask.GetComponent<RectTransform>().sizeDelta = new Vector2(4.85f, 4.7f);
        }
        

    }

    /// <summary>
    /// Same steps as nail0 using Nail1 and the nail1 Resources folder; only the sprites and the
    /// mainMask numbers differ.
    /// </summary>
    void nail1()
    {
        if (coloring)
        {
            // Loaded on each call rather than cached, so every click that reaches this design
            // performs five loads here.
            first.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail1/dark");
            midle.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail1/dark");
            thumb.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail1/dark");
            third.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail1/dark");
            little.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail1/dark");
        }
        first.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail1/white");
        midle.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail1/white");
        thumb.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail1/white");
        third.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail1/white");
        little.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail1/white");


        // Child i again takes Nail1[i] for i = 0..4; a Nail1 array shorter than five entries
        // throws here.
        for (int i = 0; i <= 4; i++)
        {
            first.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail1[i];

        }
        first.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();

        for (int i = 0; i <= 4; i++)
        {
            midle.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail1[i];

        }
        midle.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();
        for (int i = 0; i <= 4; i++)
        {
            thumb.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail1[i];

        }
        thumb.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();
        for (int i = 0; i <= 4; i++)
        {
            third.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail1[i];

        }
        third.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();
        for (int i = 0; i <= 4; i++)
        {
            little.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail1[i];

        }
        little.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();

        // The base layer Nail1[0] fills all six mask Images.
        texturemaske1.GetComponent<Image>().sprite = Nail1[0];
        texturemask2.GetComponent<Image>().sprite = Nail1[0];
        texturemaske3.GetComponent<Image>().sprite = Nail1[0];
        texturemask4.GetComponent<Image>().sprite = Nail1[0];
        texturemaske5.GetComponent<Image>().sprite = Nail1[0];
        texturemask6.GetComponent<Image>().sprite = Nail1[0];
        // Second sprite of design 1, sent only in matching mode.
        if (AppController.isMatching)
        {
            GenerateHand.ChangeSprite(Nail1[1]);
        }
        // Design 1 places mainMask at (0, 0.16) in matching mode, or at (0.02, 0.25) with a square
        // size of 4.85 × 4.85 otherwise.
        if(AppController.isMatching)
            mainMask.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0.16f, 0f);
        else
        {
            mainMask.GetComponent<RectTransform>().localPosition = new Vector3(0.02f, 0.25f, 0f);
            mainMask.GetComponent<RectTransform>().sizeDelta = new Vector2(4.85f, 4.85f);
        }
    }

    /// <summary>
    /// Same steps as nail0 using Nail2 and the nail2 Resources folder.
    /// </summary>
    void nail2()
    {
        if (coloring)
        {
            first.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail2/dark");
            midle.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail2/dark");
            thumb.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail2/dark");
            third.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail2/dark");
            little.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail2/dark");
        }
        // Sets the white sprite before the layer loops, so each CreateDummySprite call below runs
        // with design 2's sprite already on child 5.
        first.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail2/white");
        midle.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail2/white");
        thumb.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail2/white");
        third.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail2/white");
        little.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail2/white");


        // Nail2[0..4] go to children 0..4 of each finger in turn.
        for (int i = 0; i <= 4; i++)
        {
            first.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail2[i];

        }
        first.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();

        for (int i = 0; i <= 4; i++)
        {
            midle.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail2[i];

        }
        midle.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();
        for (int i = 0; i <= 4; i++)
        {
            thumb.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail2[i];

        }
        thumb.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();
        for (int i = 0; i <= 4; i++)
        {
            third.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail2[i];

        }
        third.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();
        for (int i = 0; i <= 4; i++)
        {
            little.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail2[i];

        }
        little.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();

        // The base layer Nail2[0] fills all six mask Images.
        texturemaske1.GetComponent<Image>().sprite = Nail2[0];
        texturemask2.GetComponent<Image>().sprite = Nail2[0];
        texturemaske3.GetComponent<Image>().sprite = Nail2[0];
        texturemask4.GetComponent<Image>().sprite = Nail2[0];
        texturemaske5.GetComponent<Image>().sprite = Nail2[0];
        texturemask6.GetComponent<Image>().sprite = Nail2[0];
        if (AppController.isMatching)
        {
            GenerateHand.ChangeSprite(Nail2[1]);
        }
        // Design 2 places mainMask at (0.01, 0.08) in matching mode, or at (0, 0.18) with a size
        // of 4.7 × 4.7 otherwise.
        if(AppController.isMatching)
            mainMask.GetComponent<RectTransform>().localPosition = new Vector3(0.01f, 0.08f, 0f);
        else
        {
            mainMask.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0.18f, 0f);
            mainMask.GetComponent<RectTransform>().sizeDelta = new Vector2(4.7f, 4.7f);
        }

    }

    /// <summary>
    /// Same steps as nail0 using Nail3 and the nail3 Resources folder.
    /// </summary>
    void nail3()
    {
        if (coloring)
        {
            first.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail3/dark");
            midle.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail3/dark");
            thumb.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail3/dark");
            third.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail3/dark");
            little.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail3/dark");
        }
        // Replaces each finger's child 5 sprite with design 3's white sprite before the mask
        // rebuilds below.
        first.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail3/white");
        midle.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail3/white");
        thumb.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail3/white");
        third.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail3/white");
        little.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail3/white");


        // Nail3[0..4] go to children 0..4 of each finger in turn.
        for (int i = 0; i <= 4; i++)
        {
            first.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail3[i];

        }
        first.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();

        for (int i = 0; i <= 4; i++)
        {
            midle.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail3[i];

        }
        midle.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();
        for (int i = 0; i <= 4; i++)
        {
            thumb.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail3[i];

        }
        thumb.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();
        for (int i = 0; i <= 4; i++)
        {
            third.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail3[i];

        }
        third.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();
        for (int i = 0; i <= 4; i++)
        {
            little.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail3[i];

        }
        little.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();

        // The base layer Nail3[0] fills all six mask Images.
        texturemaske1.GetComponent<Image>().sprite = Nail3[0];
        texturemask2.GetComponent<Image>().sprite = Nail3[0];
        texturemaske3.GetComponent<Image>().sprite = Nail3[0];
        texturemask4.GetComponent<Image>().sprite = Nail3[0];
        texturemaske5.GetComponent<Image>().sprite = Nail3[0];
        texturemask6.GetComponent<Image>().sprite = Nail3[0];
        if (AppController.isMatching)
        {
            GenerateHand.ChangeSprite(Nail3[1]);
        }
        // Design 3 shares the matching position (0.01, 0.08) with design 2; outside matching mode
        // it uses (0.02, 0.18) and a size of 4.5 × 4.7, the only width below 4.7 among the five
        // designs.
        if(AppController.isMatching)
        {
            mainMask.GetComponent<RectTransform>().localPosition = new Vector3(0.01f, 0.08f, 0f);
        }
        else
        {
            mainMask.GetComponent<RectTransform>().localPosition = new Vector3(0.02f, 0.18f, 0f);
            mainMask.GetComponent<RectTransform>().sizeDelta = new Vector2(4.5f, 4.7f);
        }
    }

    /// <summary>
    /// Same steps as nail0 using Nail4 and the nail4 Resources folder; after this runs, count wraps
    /// to 0, so the next click applies nail0.
    /// </summary>
    void nail4()
    {
        if (coloring)
        {
            first.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail4/dark");
            midle.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail4/dark");
            thumb.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail4/dark");
            third.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail4/dark");
            little.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail4/dark");
        }
        // Unlike the other designs, this one loads "white1" from its folder rather than "white".
        first.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail4/white1");
        midle.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail4/white1");
        thumb.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail4/white1");
        third.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail4/white1");
        little.transform.GetChild(5).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("GamePlay/nailsDesign/nail4/white1");


        // Nail4[0..4] go to children 0..4 of each finger in turn.
        for (int i = 0; i <= 4; i++)
        {
            first.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail4[i];

        }
        first.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();

        for (int i = 0; i <= 4; i++)
        {
            midle.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail4[i];

        }
        midle.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();
        for (int i = 0; i <= 4; i++)
        {
            thumb.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail4[i];

        }
        thumb.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();
        for (int i = 0; i <= 4; i++)
        {
            third.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail4[i];

        }
        third.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();
        for (int i = 0; i <= 4; i++)
        {
            little.transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = Nail4[i];

        }
        little.transform.GetChild(5).gameObject.GetComponent<maskapplying>().CreateDummySprite();

        // The base layer Nail4[0] fills all six mask Images.
        texturemaske1.GetComponent<Image>().sprite = Nail4[0];
        texturemask2.GetComponent<Image>().sprite = Nail4[0];
        texturemaske3.GetComponent<Image>().sprite = Nail4[0];
        texturemask4.GetComponent<Image>().sprite = Nail4[0];
        texturemaske5.GetComponent<Image>().sprite = Nail4[0];
        texturemask6.GetComponent<Image>().sprite = Nail4[0];
        // Second sprite of design 4, sent only in matching mode.
        if (AppController.isMatching)
        {
            GenerateHand.ChangeSprite(Nail4[1]);
        }
        // Design 4 shifts mainMask further left than any other design outside matching mode:
        // (-0.08, 0.18) with a size of 4.7 × 4.7, or (-0.01, 0.09) in matching mode.
        if(AppController.isMatching)
        {
            mainMask.GetComponent<RectTransform>().localPosition = new Vector3(-0.01f, 0.09f, 0f);

        }
        else
        {
            mainMask.GetComponent<RectTransform>().localPosition = new Vector3(-0.08f, 0.18f, 0f);
            mainMask.GetComponent<RectTransform>().sizeDelta = new Vector2(4.7f, 4.7f);
        }
    }
}
