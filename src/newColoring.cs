/*
 * Lets the player paint or erase a sprite by hand, using a brush texture on a writable copy of the
 * sprite's pixels. On start or enable, awake caches the brush and the boundary sprite's texture.
 * CreateDummySprite then swaps the renderer onto the copy, and the sprite's screen-space
 * lower-left corner is recorded. Update hit-tests each touch against this object's collider and
 * stamps the brush through PaintIt, filling straight lines between successive drag positions. When
 * the touch is released and selectNailPolish.myColorMatched is set, a timer starts. Once
 * AppController.isMatching is set and the timer reaches timerLimit, maskapplying.CreateFullSprite
 * runs and the static matchingDone flag is raised.
 */
using UnityEngine;


public class newColoring : MonoBehaviour
{

    public enum ACTION
    {
        APPEAR,
        DISAPPEAR
    };
    public Texture2D brushTexture;
    /// <summary>
    /// Distance in screen pixels between brush stamps when a drag segment is filled in; a value of
    /// 0 or less would stop the fill loops from advancing.
    /// </summary>
    public int stepSize = 1;
    public ACTION action = ACTION.DISAPPEAR;
    /// <summary>
    /// Measured in seconds, because counter grows by Time.deltaTime while timerChk is set.
    /// </summary>
    public float timerLimit;
    private float counter;
    private bool timerChk;
    public GameObject activator;
    Color color = new Color(0, 0, 0, 0);
    public WORK_ON workOn;

    public enum WORK_ON
    {
        CLICK,
        DRAG
    };

    public Sprite originalSprite;
    public Texture2D originalSpriteTexture;
    Texture2D maskedSpriteTexture;
    Color colorPixel;
    Color previousMaskedColor;
    /// <summary>
    /// Screen-space lower-left corner of the sprite; PaintIt subtracts it from each touch so that
    /// touches are measured from the sprite's corner.
    /// </summary>
    Vector2 rectPositionMin;
    Vector2 touchPos;
    Color spritecolor;

    /// <summary>
    /// Alpha that the DISAPPEAR branches write: 1 for APPEAR and 0 for DISAPPEAR, set at the end of
    /// awake.
    /// </summary>
    float newAlphaValue;

    Texture2D nugTexture;
    /// <summary>
    /// Its sprite texture is read at the same pixel coordinates as the painted texture, and
    /// wherever it is fully transparent, PaintIt's APPEAR branch forces the result to be
    /// transparent.
    /// </summary>
    public GameObject boundary;


    public bool isColor;
    /// <summary>
    /// Indexed by AppController.paintColorSelected, both when filling solid paint and when
    /// publishing AppController.selectedColor.
    /// </summary>
    public Color[] colorValue;
    public Sprite tempSprite;
    public bool isshine;
    /// <summary>
    /// Static, so one instance finishing its timer sets it for every instance.
    /// </summary>
    public static bool matchingDone;

    void Start()
    {
        awake();
    }

    void OnEnable()
    {
        // Unity calls OnEnable before Start, so on first activation awake runs twice. The second
        // run finds oneTime set, restores the untouched sprite, and resets originalSpriteTexture,
        // which awake had just taken from the masked sprite.
        if (!isMatching)
        {
            awake();
        }
    }
    public void awake()
    {
        tempSprite = GetComponent<SpriteRenderer>().sprite;
        originalSpriteTexture = tempSprite.texture;

        nugTexture = boundary.GetComponent<SpriteRenderer>().sprite.texture;

        // GetPixels returns rows from the bottom up, so pixel (w, h) sits at index h * width + w.
        // Only EatIt reads this 2D copy.
        brushTextureColor1D = brushTexture.GetPixels();
        brushTextureColor = new Color[brushTexture.width, brushTexture.height];
        for (int h = 0; h < brushTexture.height; h++)
        {
            for (int w = 0; w < brushTexture.width; w++)
            {
                brushTextureColor[w, h] = brushTextureColor1D[h * brushTexture.width + w];
            }
        }
        CreateDummySprite();
        // The screen point is the sprite's centre, matching the (0.5, 0.5) pivot used in
        // CreateDummySprite.
        Vector3 screenPoint = Camera.main.WorldToScreenPoint(transform.localPosition);

        Vector2 CentrePointInScreenSpace = new Vector2(screenPoint.x, screenPoint.y);

        // Half of the texture size, as scaled by AppController.getMWidth and getMHeight, is
        // subtracted from the centre to give the corner. For example, a centre at (400, 300) with
        // scaled sizes 200 and 100 gives (300, 250).
        rectPositionMin = new Vector2(CentrePointInScreenSpace.x - AppController.getMWidth(maskedSpriteTexture.width) / 2f, CentrePointInScreenSpace.y - AppController.getMHeight(maskedSpriteTexture.height) / 2f);


        switch (action)
        {
            case ACTION.APPEAR:
                newAlphaValue = 1;
                break;
            case ACTION.DISAPPEAR:
                newAlphaValue = 0;
                break;
        }
    }


    /// <summary>
    /// Replaces the renderer's sprite with one built on a fresh RGBA32 copy of the original pixels,
    /// so painting never writes into the shared source texture. The first call records the original
    /// sprite, and later calls restore it first, so a rebuild copies clean pixels rather than
    /// earlier strokes.
    /// </summary>
    public void CreateDummySprite()
    {
        if (!oneTime)
        {
            originalSprite = GetComponent<SpriteRenderer>().sprite;
            oneTime = true;
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = originalSprite;
            originalSpriteTexture = originalSprite.texture;
        }
        int originalWidth = originalSpriteTexture.width;
        int originalHeight = originalSpriteTexture.height;
        maskedSpriteTexture = new Texture2D(originalWidth, originalHeight, TextureFormat.RGBA32, false);
        Color[] originalSpritePixels = originalSprite.texture.GetPixels(0, 0, originalWidth, originalHeight);
        maskedSpriteTexture.SetPixels(originalSpritePixels);
        maskedSpriteTexture.Apply();

        // Pixel-per-unit 100 and a centred pivot; the rect is taken from the original sprite, so
        // atlas offsets carry over to the copy.
        GetComponent<SpriteRenderer>().sprite = Sprite.Create(maskedSpriteTexture, originalSprite.rect, new Vector2(0.5f, 0.5f), 100);
    }
    public bool isMatching;
    bool oneTime;
    void Update()
    {
        // The limit check runs before the increment, so the timer fires on the frame after counter
        // reaches timerLimit. Firing resets counter to 0; when isshine is set, counter instead
        // keeps growing until the check below stops the timer.
        if(AppController.isMatching)
        {
            if(!isshine  && counter >= timerLimit)
            {
                timerChk = false;
                GetComponent<maskapplying>().isColoring = true;
                GetComponent<maskapplying>().CreateFullSprite();
                counter = 0;
                matchingDone = true;
            }
            if (timerChk)
            {
                counter += Time.deltaTime;
            }
            if(counter >  timerLimit)
            {
                timerChk = false;
            }
        }


        if (Utility.isTouched())
        {
            touchPos = Utility.getPositionVector2();
            // Requiring detected to be false keeps a held press from stamping again; detected is
            // cleared on release or when no touch is present.
            if (Utility.getTouched_Phase2D(0) == TouchPhase.Began && detected == false)
            {
                // The collider test uses Utility's position as a world point, while painting uses
                // Input.mousePosition in screen pixels, the space of rectPositionMin.
                Collider2D[] hit = Physics2D.OverlapPointAll(touchPos);
                for (int i = 0; i < hit.Length; i++)
                {
                    if (hit[i] == GetComponent<Collider2D>())
                    {
                        PaintIt(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
                        // APPEAR stamps only call SetPixels, so the texture has to be uploaded
                        // here to show the change.
                        maskedSpriteTexture.Apply();
                        detected = true;
                        break;
                    }
                }

            }
            else if (Utility.getTouched_Phase2D(0) == TouchPhase.Moved)
            {
                // In CLICK mode, moves are ignored, so only the initial press paints.
                if (workOn == WORK_ON.DRAG)
                {

                    Collider2D[] hit = Physics2D.OverlapPointAll(touchPos);
                    for (int i = 0; i < hit.Length; i++)
                    {
                        // Dragging paints only while AppController allows painting or is in
                        // remover mode.
                        if ((hit[i] == GetComponent<Collider2D>() && AppController.isReadyToPaint)||(hit[i] == GetComponent<Collider2D>() && AppController.isRemover))
                        {
                            if (started)
                            {

                                // Painting again cancels any pending timer, so the matching
                                // countdown restarts from the next release.
                                timerChk = false;
                                counter = 0;
                                if (AppController.isMusic)
                                {
                                    GetComponent<AudioSource>().Play();
                                }

                                float dy = Input.mousePosition.y - lastTouchMovePosition.y;
                                float dx = Input.mousePosition.x - lastTouchMovePosition.x;
                                // When dx is zero this division gives infinity or NaN. That is why
                                // the dx == 0 branch is tested first and the slope is never used
                                // there.
                                float slope = (dy) / (dx);
                                // Intercept of the line y = slope * x + c through the current
                                // point, used by the shallow case to compute y at each step.
                                float c = Input.mousePosition.y - slope * Input.mousePosition.x;
                                // Vertical move: both points share one x, so the endpoints are
                                // ordered by y and stamps go straight up.
                                if (dx == 0)
                                {
                                    float yyll, xxll, yyhh, xxhh;
                                    xxll = lastTouchMovePosition.x;
                                    yyll = lastTouchMovePosition.y;

                                    xxhh = Input.mousePosition.x;
                                    yyhh = Input.mousePosition.y;

                                    if (yyll > yyhh)
                                    {
                                        xxhh = lastTouchMovePosition.x;
                                        yyhh = lastTouchMovePosition.y;

                                        xxll = Input.mousePosition.x;
                                        yyll = Input.mousePosition.y;
                                    }

                                    PaintIt(new Vector2(xxll, yyll));
                                    float x_var = xxll;

                                    for (int l = (int)yyll + stepSize; l <= (int)yyhh; l += stepSize)
                                    {
                                        PaintIt(new Vector2(x_var, l));

                                    }
                                }
                                else if (slope > -1 && slope < 1)
                                {
                                    float yyll, xxll, yyhh, xxhh;
                                    xxll = lastTouchMovePosition.x;
                                    yyll = lastTouchMovePosition.y;

                                    xxhh = Input.mousePosition.x;
                                    yyhh = Input.mousePosition.y;

                                    if (xxll > xxhh)
                                    {
                                        xxhh = lastTouchMovePosition.x;
                                        yyhh = lastTouchMovePosition.y;

                                        xxll = Input.mousePosition.x;
                                        yyll = Input.mousePosition.y;
                                    }
                                    PaintIt(new Vector2(xxll, yyll));
                                    float y_var = yyll;
                                    for (int l = (int)xxll + stepSize; l <= (int)xxhh; l += stepSize)
                                    {
                                        y_var = slope * l + c;
                                        PaintIt(new Vector2(l, y_var));

                                    }
                                }
                                else
                                {
                                    float yyll, xxll, yyhh, xxhh;
                                    xxll = lastTouchMovePosition.x;
                                    yyll = lastTouchMovePosition.y;

                                    xxhh = Input.mousePosition.x;
                                    yyhh = Input.mousePosition.y;

                                    if (yyll > yyhh)
                                    {
                                        xxhh = lastTouchMovePosition.x;
                                        yyhh = lastTouchMovePosition.y;

                                        xxll = Input.mousePosition.x;
                                        yyll = Input.mousePosition.y;
                                    }

                                    PaintIt(new Vector2(xxll, yyll));
                                    float x_var = xxll;
                                    for (int l = (int)yyll + stepSize; l <= (int)yyhh; l += stepSize)
                                    {
                                        x_var += (1 / slope) * stepSize;
                                        PaintIt(new Vector2(x_var, l));

                                    }
                                }



                                // The stored point is the raw current position, not the ordered
                                // endpoint, so the next segment starts where the finger is.
                                lastTouchMovePosition = Input.mousePosition;

                                maskedSpriteTexture.Apply();

                            }
                            else
                            {
                                // First move of a stroke: there is no previous point to join, so
                                // one stamp is made and the position is stored. With APPEAR, this
                                // stamp is uploaded at the next Apply.
                                started = true;
                                lastTouchMovePosition = Input.mousePosition;
                                PaintIt(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
                            }

                            detected = true;

                            break;
                        }

                    }

                }


            }
            else if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended || Utility.getTouched_Phase2D(0) == TouchPhase.Canceled)
            {
                if (detected)
                {


                    if (detected)
                    {
                        // Stops the sound started by drag painting.
                        GetComponent<AudioSource>().Stop();
                        if (selectNailPolish.myColorMatched)
                        {
                            timerChk = true;
                            if (!isshine)
                            {
                                if (isColor)
                                {
                                    // Publishes the paint colour in use for other code to read
                                    // before building the full sprite.
                                    AppController.selectedColor = colorValue[AppController.paintColorSelected];
                                }
                                else
                                {
                                    GetComponent<maskapplying>().isColoring = false;
                                }
                                GetComponent<maskapplying>().CreateFullSprite();
                            }
                        }
                    }

                    // Clearing started makes the next stroke begin fresh instead of joining a line
                    // from the old last position.
                    started = false;
                    detected = false;

                }
            }
        }
        else
        {
            detected = false;
        }
    }

    Color[] brushTextureColor1D;
    Color[,] brushTextureColor;
    Color maskColor;
    bool isMaskColor = false;
    bool detected = false;

    /// <summary>
    /// Stamps the brush centred on a screen position. APPEAR writes a clipped rectangle in one
    /// SetPixels call and leaves the upload to the caller, while DISAPPEAR edits single pixels and
    /// calls Apply itself.
    /// </summary>
    void PaintIt(Vector2 touchPos)
    {
        switch (action)
        {
            case ACTION.APPEAR:
                // The touch is made relative to the sprite's lower-left corner in screen space,
                // then passed through AppController.getRWidth and getRHeight to get texture pixels
                // before centring the brush on it.
                Vector2 touchInRectPixels = new Vector2(touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
                // The touch is scaled to texture pixels through AppController.getRWidth and
                // getRHeight, then shifted back by half the brush.
                Vector2 rectStart = new Vector2(AppController.getRWidth(touchInRectPixels.x) - brushTexture.width / 2, AppController.getRHeight(touchInRectPixels.y) - brushTexture.height / 2);
                Vector2 rectEnd = new Vector2(AppController.getRWidth(touchInRectPixels.x) + brushTexture.width / 2, AppController.getRHeight(touchInRectPixels.y) + brushTexture.height / 2);

                int startx = Mathf.RoundToInt(rectStart.x);
                int starty = Mathf.RoundToInt(rectStart.y);
                int endx = startx + brushTexture.width;
                int endy = starty + brushTexture.height;

                // Clamp with max equal to the value acts as max(startx, 0), and the clamps below
                // act as min(end, texture size). For example, a 32-wide brush with startx -5 gives
                // originalX 0, BrushX 5 and desWidth 27.
                int originalX = Mathf.Clamp(startx, 0, startx);
                int originalY = Mathf.Clamp(starty, 0, starty);
                int scrollWidth = Mathf.Clamp(endx, endx, originalSpriteTexture.width);
                int scrollHeight = Mathf.Clamp(endy, endy, originalSpriteTexture.height);

                int BrushX = originalX - startx;
                int BrushY = originalY - starty;
                int desWidth = scrollWidth - originalX;
                int desHeight = scrollHeight - originalY;

                // A width or height of 0 still passes and gives empty arrays.
                if (desWidth >= 0 && desHeight >= 0)
                {
                    int totalcount = (desWidth) * (desHeight);
                    Color[] paintedPixels = new Color[totalcount];
                    // The source pixels are the original texture or a solid colour. In remover
                    // mode they are the same pixels with alpha 0; a fresh Color array is already
                    // transparent black.
                    if (AppController.isRemover) //yeta jati lepyo tylaii remove gardinxa matraii
                    {
                        if (!isColor)
                        {
                            paintedPixels = originalSpriteTexture.GetPixels(originalX, originalY, desWidth, desHeight);
                            for (int i = 0; i < paintedPixels.Length; i++)
                            {
                                paintedPixels[i].a = 0;
                            }
                        }
                        else
                        {
                            for (int i = 0; i < paintedPixels.Length; i++)
                            {
                                paintedPixels[i].a = 0;
                            }
                        }
                    }
                    else //normal draw gardinxa maile
                    {
                        if (!isColor)
                        {
                            paintedPixels = originalSpriteTexture.GetPixels(originalX, originalY, desWidth, desHeight);
                        }
                        else
                        {
                            for (int i = 0; i < paintedPixels.Length; i++)
                            {
                                paintedPixels[i] = colorValue[AppController.paintColorSelected];
                            }
                        }
                    }
                    Color[] previousMaskedPixels = maskedSpriteTexture.GetPixels(originalX, originalY, desWidth, desHeight);
                    Color[] extractPaintPixels = brushTexture.GetPixels(BrushX, BrushY, desWidth, desHeight);
                    Color[] extractRectPixels = nugTexture.GetPixels(originalX, originalY, desWidth, desHeight);
                    // The boundary test runs after the brush test, so it wins: outside the
                    // boundary even kept pixels become transparent.
                    for (int i = 0; i < paintedPixels.Length; i++)
                    {
                        // Only brush pixels with alpha exactly 0 keep what was painted before, and
                        // any partly opaque brush pixel takes the new colour at full strength.
                        if (extractPaintPixels[i].a == 0) { paintedPixels[i] = previousMaskedPixels[i]; }
                        if (extractRectPixels[i].a == 0) { paintedPixels[i].a = 0; }
                    }
                    maskedSpriteTexture.SetPixels(originalX, originalY, desWidth, desHeight, paintedPixels);
                }
                break;
            case ACTION.DISAPPEAR:
                touchInRectPixels = new Vector2(touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
                for (int i = 0; i < brushTexture.width; i++)
                {
                    for (int j = 0; j < brushTexture.height; j++)
                    {
                        Vector2 testPos = new Vector2(AppController.getRWidth(touchInRectPixels.x) - brushTexture.width / 2 + i, AppController.getRHeight(touchInRectPixels.y) - brushTexture.height / 2 + j);
                        // Only fully opaque brush pixels act, and the strict > 0 tests leave row
                        // and column 0 untouched. CeilToInt picks the target pixel.
                        if (brushTexture.GetPixel(i, j).a == 1 && testPos.x < maskedSpriteTexture.width && testPos.x > 0 && testPos.y < maskedSpriteTexture.height && testPos.y > 0)
                        {
                            if (!isMaskColor)
                            {
                                colorPixel = maskedSpriteTexture.GetPixel(Mathf.CeilToInt(testPos.x), Mathf.CeilToInt(testPos.y));
                            }
                            else
                            {
                                colorPixel = maskColor;
                            }


                            // Skipping pixels that already hold the target alpha avoids redundant
                            // SetPixel calls.
                            if (colorPixel.a != newAlphaValue)
                            {
                                colorPixel.a = newAlphaValue;
                                maskedSpriteTexture.SetPixel(Mathf.CeilToInt(testPos.x), Mathf.CeilToInt(testPos.y), colorPixel);
                            }
                        }
                    }

                }
                maskedSpriteTexture.Apply();
                break;
        }
    }
    Vector3 lastTouchMovePosition;
    bool started = false;
    /// <summary>
    /// Works like PaintIt but stamps pixel by pixel. APPEAR copies original colours directly, with
    /// no boundary test, using the cached 2D brush array.
    /// </summary>
    void EatIt(Vector2 touchPos)
    {
        switch (action)
        {
            case ACTION.APPEAR:
                Vector2 touchInRectPixels = new Vector2(touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
                for (int i = 0; i < brushTexture.width; i++)
                {
                    for (int j = 0; j < brushTexture.height; j++)
                    {
                        Vector2 testPos = new Vector2(AppController.getRWidth(touchInRectPixels.x) - brushTexture.width / 2 + i, AppController.getRHeight(touchInRectPixels.y) - brushTexture.height / 2 + j);

                        if (brushTextureColor[i, j].a == 1 && testPos.x < maskedSpriteTexture.width && testPos.x > 0 && testPos.y < maskedSpriteTexture.height && testPos.y > 0)
                        {
                            if (!isMaskColor)
                            {
                                colorPixel = originalSpriteTexture.GetPixel(Mathf.CeilToInt(testPos.x), Mathf.CeilToInt(testPos.y));
                                previousMaskedColor = maskedSpriteTexture.GetPixel(Mathf.CeilToInt(testPos.x), Mathf.CeilToInt(testPos.y));
                            }
                            else
                            {
                                colorPixel = maskColor;
                            }
                            maskedSpriteTexture.SetPixel(Mathf.CeilToInt(testPos.x), Mathf.CeilToInt(testPos.y), colorPixel);
                        }
                    }

                }
                maskedSpriteTexture.Apply();
                break;
            case ACTION.DISAPPEAR:
                touchInRectPixels = new Vector2(touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
                for (int i = 0; i < brushTexture.width; i++)
                {
                    for (int j = 0; j < brushTexture.height; j++)
                    {

                        Vector2 testPos = new Vector2(AppController.getRWidth(touchInRectPixels.x) - brushTexture.width / 2 + i, AppController.getRHeight(touchInRectPixels.y) - brushTexture.height / 2 + j);
                        if (brushTexture.GetPixel(i, j).a == 1 && testPos.x < maskedSpriteTexture.width && testPos.x > 0 && testPos.y < maskedSpriteTexture.height && testPos.y > 0)
                        {
                            if (!isMaskColor)
                            {
                                colorPixel = maskedSpriteTexture.GetPixel(Mathf.CeilToInt(testPos.x), Mathf.CeilToInt(testPos.y));
                            }
                            else
                            {
                                colorPixel = maskColor;
                            }

                            if (colorPixel.a != newAlphaValue)
                            {
                                colorPixel.a = newAlphaValue;
                                maskedSpriteTexture.SetPixel(Mathf.CeilToInt(testPos.x), Mathf.CeilToInt(testPos.y), colorPixel);
                            }
                        }
                    }

                }
                maskedSpriteTexture.Apply();
                break;
        }
    }

    /// <summary>
    /// Builds a new blank RGBA32 texture the size of the original and puts a centred sprite over it
    /// on the renderer.
    /// </summary>
    void DontDisAppearPreviousColour()
    {
        originalSprite = GetComponent<SpriteRenderer>().sprite;
        int originalWidth = originalSpriteTexture.width;
        int originalHeight = originalSpriteTexture.height;
        maskedSpriteTexture = new Texture2D(originalWidth, originalHeight, TextureFormat.RGBA32, false);
        Color[] originalSpritePixels = originalSprite.texture.GetPixels(0, 0, originalWidth, originalHeight);
        if (action == ACTION.APPEAR)
        {
            for (int i = 0; i < originalSpritePixels.Length; i++)
            {
                originalSpritePixels[i].a = 0;
            }
        }
        GetComponent<SpriteRenderer>().sprite = Sprite.Create(maskedSpriteTexture, originalSprite.rect, new Vector2(0.5f, 0.5f), 100);
    }

    /// <summary>
    /// Re-reads the boundary and source textures. After CreateDummySprite, the renderer holds the
    /// masked sprite, so originalSpriteTexture then refers to the painted copy.
    /// </summary>
    public void changeTexture()
    {
        nugTexture = boundary.GetComponent<SpriteRenderer>().sprite.texture;
        Debug.Log(nugTexture.name);
        tempSprite = GetComponent<SpriteRenderer>().sprite;
        originalSpriteTexture = tempSprite.texture;
    }
}
