/*
 * Turns a tap on this sprite into a flood fill in the shared colour AppController.c. The fill
 * lands on the maskedSpriteTexture of the newColoring1 component on the same object. Update arms a
 * flag when the press lands on the collider. When touch 0 ends, Position maps the screen point to
 * texture pixels, fills, and uploads the texture. CreateSprite gives the renderer its own editable
 * copy of its sprite texture.
 */
using UnityEngine;

public class Coloring : MonoBehaviour
{
    private bool isPressed = false;
    private float counter = 0f;
    private float timer = 0f;
    private Texture2D originalSpriteTexture;
    private Texture2D maskedSpriteTexture;
    private Sprite originalSprite;
    private Vector2 rectPositionMin;
    private Vector2 transformPixelPosition;
    private Color[] pix;


    void Start()
    {
        AppController.c = Color.cyan;
        Vector3 screenPoint = Camera.main.WorldToScreenPoint(transform.localPosition);
        transformPixelPosition = new Vector2(screenPoint.x, screenPoint.y);
    }
    // Update is called once per frame
    void Update()
    {
        if (Utility.isClicked_2D(GetComponent<Collider2D>()))
        {
            isPressed = true;
        }
        // The fill runs on release, and only if the press began on this collider, so a press that
        // starts elsewhere paints nothing.
        if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
        {
            if (isPressed == true)
            {
                Position(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
                isPressed = false;
            }
        }
    }

    public void CreateSprite()
    {
        originalSprite = GetComponent<SpriteRenderer>().sprite;
        originalSpriteTexture = GetComponent<SpriteRenderer>().sprite.texture;
        int width = originalSpriteTexture.width;
        int height = originalSpriteTexture.height;
        maskedSpriteTexture = new Texture2D(width, height, TextureFormat.RGBA32, false);
        // GetPixels needs a readable source texture. The copy is RGBA32 with no mipmaps and reuses
        // the original rect, with a centred pivot and 100 pixels per unit.
        pix = originalSprite.texture.GetPixels();
        maskedSpriteTexture.SetPixels(pix);
        maskedSpriteTexture.Apply();
        GetComponent<SpriteRenderer>().sprite = Sprite.Create(maskedSpriteTexture, originalSprite.rect, new Vector2(0.5f, 0.5f), 100.0f);

    }

    void Position(Vector2 touchPos)
    {
        Vector3 screenPoint = Camera.main.WorldToScreenPoint(transform.localPosition);
        transformPixelPosition = new Vector2(screenPoint.x, screenPoint.y);
        rectPositionMin = new Vector2(transformPixelPosition.x - AppController.getMWidth(GetComponent<newColoring1>().maskedSpriteTexture.width) / 2,
                                         transformPixelPosition.y - AppController.getMHeight(GetComponent<newColoring1>().maskedSpriteTexture.height) / 2);
        // The y scale divides both axes. Example: centre x is 500, localScale.y is 2 and touch x
        // is 540, giving 500 + 40/2 = 520. If getMWidth returns 200, rectPositionMin.x is 400 and
        // finalPosition.x is 120, which getRWidth converts and rounds to a pixel column.
        Vector2 zoomedPixelPosition = new Vector2(
               ((touchPos.x - transformPixelPosition.x) / transform.localScale.y) + transformPixelPosition.x,
               ((touchPos.y - transformPixelPosition.y) / transform.localScale.y) + transformPixelPosition.y);
        Vector2 finalPosition = new Vector2(zoomedPixelPosition.x - (rectPositionMin.x),
                                              (zoomedPixelPosition.y - (rectPositionMin.y)));
        GetComponent<newColoring1>().maskedSpriteTexture.FloodFillArea((Mathf.RoundToInt(AppController.getRWidth(finalPosition.x)))
                                                          , (Mathf.RoundToInt(AppController.getRHeight(finalPosition.y))), AppController.c);
        // FloodFillArea leaves this flag true after few stops, such as on a pixel already in this
        // colour. The flag is cleared, then the same area is filled with the colour at alpha 0.
        if (AppController.isSameColor)
        {
            Color c = AppController.c;
            AppController.isSameColor = false;
            GetComponent<newColoring1>().maskedSpriteTexture.FloodFillArea1((Mathf.RoundToInt(AppController.getRWidth(finalPosition.x)))
                        , (Mathf.RoundToInt(AppController.getRHeight(finalPosition.y))), new Color(c.r, c.g, c.b, 0));
        }

        GetComponent<newColoring1>().maskedSpriteTexture.Apply();
    }
}
