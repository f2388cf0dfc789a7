/*
 * Tests the colouring-book scripts on a 100x100 picture whose black frame and middle line split it
 * into two fill areas. Build wires a Start button that switches the list for the Next and Polish
 * panels. Taps then fill areas of newColoring1's masked texture, which Texel reads by pixel. A
 * second fill of an area clears its alpha. Separate tests cover a locked picture guarded by a
 * PlayerPrefs flag and ShowPixels revealing and clearing a texture in bands.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ColouringBookTests : GameTest
{
    /// <summary>White 100x100 picture with a black frame and a black line down x = 50.</summary>
    static Sprite Picture()
    {
        Texture2D tex = SalonScene.Filled(100, Color.white, 1, 99, Color.black);
        for (int y = 0; y < 100; y++) tex.SetPixel(50, y, Color.black);
        return SalonScene.SpriteOf(tex);
    }

    GameObject picture, start, list, next, polishPanel;
    newColoring palette;

    void Build()
    {
        Scene(() =>
        {
            Scenes.MainCamera();
            picture = Scenes.Button("Picture", Vector3.zero);
            picture.GetComponent<SpriteRenderer>().sprite = Picture();
            // Both colouring scripts and the palette start disabled. The later texture reads after
            // the Start tap expect that tap to have set up the colouring.
            picture.AddComponent<newColoring1>().enabled = false;
            picture.AddComponent<Coloring>().enabled = false;
            palette = Scenes.Make("Palette").AddComponent<newColoring>();
            palette.enabled = false;
            palette.colorValue = new[] { Color.red, Color.blue };
            list = Scenes.Make("TextureList");
            next = Scenes.Make("Next");
            polishPanel = Scenes.Make("Polish");
            next.SetActive(false);
            polishPanel.SetActive(false);
            ColorBtnStart s = Scenes.Button("Start", new Vector3(4, -3, 0)).AddComponent<ColorBtnStart>();
            (s.textureScrol, s.mainColor, s.nextBtn, s.polish) = (list, picture, next, polishPanel);
            start = s.gameObject;
        });
    }

    /// <summary>
    /// Reads newColoring1's masked texture in the picture's pixel coordinates, 0 to 99 on each
    /// axis.
    /// </summary>
    Color Texel(int x, int y) => picture.GetComponent<newColoring1>().maskedSpriteTexture.GetPixel(x, y);

    [Fact]
    public void TapsFillTheTwoAreasUpToTheLinesAndASecondFillClears()
    {
        Build();
        Tap(start);
        Assert.False(start.activeSelf || list.activeSelf);
        Assert.True(next.activeSelf && polishPanel.activeSelf);
        Host.Frame();
        // Line pixels keep black, while open pixels become a near-white with alpha 0, the blank
        // colour used by the asserts below.
        Assert.Equal(Color.black, Texel(50, 40));
        Assert.Equal(new Color(0.996f, 0.996f, 0.996f, 0), Texel(25, 40));

        // A tap on the middle line is expected to fill nothing, so (49,60) stays blank.
        Tap(new Vector3(0, 0.1f, 0));
        Assert.Equal(new Color(0.996f, 0.996f, 0.996f, 0), Texel(49, 60));
        Assert.Equal(Color.black, Texel(50, 61));
        // This left tap comes before any palette choice, and the left area is later expected to be
        // cyan. After polishColor picks colorValue[0], the right tap fills red. Both fills stop at
        // the line and frame, which stay black.
        Tap(new Vector3(-0.25f, 0, 0));
        SelectColorScrol red = Scenes.Make("red").AddComponent<SelectColorScrol>();
        (red.apply, red.ind, red.polish) = (palette.gameObject, 0, true);
        red.polishColor();
        Tap(new Vector3(0.25f, 0.1f, 0));
        Assert.Equal(Color.cyan, Texel(2, 2));
        Assert.Equal(Color.cyan, Texel(49, 97));
        Assert.Equal(Color.red, Texel(51, 2));
        Assert.Equal(Color.red, Texel(98, 97));
        Assert.Equal(Color.black, Texel(50, 60));
        Assert.Equal(Color.black, Texel(0, 60));

        // Tapping the red right area again keeps its colour but sets alpha to 0, and the cyan left
        // area stays as it was.
        Tap(new Vector3(0.3f, -0.2f, 0));
        Assert.Equal(new Color(1, 0, 0, 0), Texel(75, 40));
        Assert.Equal(Color.cyan, Texel(25, 40));

        // A tap at x 3 lies off the picture and changes nothing.
        Tap(new Vector3(3, 0, 0));
        Assert.Equal(new Color(1, 0, 0, 0), Texel(75, 40));
    }

    [Fact]
    public void LockedPictureStaysUntilItsFlagIsSet()
    {
        Build();
        Tap(start);
        Host.Frame();
        // The name "7" is also the resource name under the path and the PlayerPrefs key checked
        // for the lock.
        GameObject item = Scenes.Make("7");
        item.AddComponent<Image>();
        SelectColorScrol choice = item.AddComponent<SelectColorScrol>();
        (choice.apply, choice.isLock, choice.path) = (picture, true, "ColoringBook/");
        Host.Frame();
        Sprite art = Resources.Load<Sprite>("ColoringBook/7");
        Assert.Same(art, item.GetComponent<Image>().sprite);
        // While locked and with "7" unset, NewColorWork does not take the art's texture. Setting
        // the key to 1 lets the same call load it.
        choice.NewColorWork();
        Assert.NotSame(art.texture, picture.GetComponent<newColoring1>().originalSpriteTexture);
        PlayerPrefs.SetInt("7", 1);
        choice.NewColorWork();
        Assert.Same(art.texture, picture.GetComponent<newColoring1>().originalSpriteTexture);
        Assert.Equal(new Color(0.996f, 0.996f, 0.996f, 0), Texel(50, 30));
    }

    [Fact]
    public void ShowPixelsRevealsAndClearsBandByBand()
    {
        ShowPixels show = null;
        Scene(() =>
        {
            GameObject g = Scenes.Make("Reveal");
            // The texture is a 102x102 red square. Bands are 20 rows: the first call shows rows 0
            // to 19, and one frame extends that to row 39. Four more frames reach 119, which
            // covers all 102 rows.
            g.AddComponent<SpriteRenderer>().sprite = SalonScene.SpriteOf(SalonScene.Filled(102, Color.red));
            show = g.AddComponent<ShowPixels>();
        });
        Texture2D shown() => show.GetComponent<SpriteRenderer>().sprite.texture;
        // Before any frame the shown sprite is already transparent, so ShowPixels swaps it when
        // the scene's scripts wake.
        Assert.Equal(0f, shown().GetPixel(5, 5).a);
        show.LoadDumySpriteAndFiiling();
        Assert.Equal(Color.red, shown().GetPixel(5, 19));
        Assert.Equal(0f, shown().GetPixel(5, 20).a);
        Host.Frame();
        Assert.Equal(Color.red, shown().GetPixel(5, 39));
        Assert.Equal(0f, shown().GetPixel(5, 40).a);
        Host.Frames(4);
        Assert.Equal(Color.red, shown().GetPixel(5, 101));

        // Toggling the object with WantToEmpty set leaves the pixels alone. PixelbyPixelReverse
        // then clears the top band, rows 101 down to 82 (102 - 20), and row 81 stays red.
        show.gameObject.SetActive(false);
        show.WantToEmpty = true;
        show.gameObject.SetActive(true);
        Assert.Equal(Color.red, shown().GetPixel(5, 101));
        show.PixelbyPixelReverse();
        Assert.Equal(0f, shown().GetPixel(5, 101).a);
        Assert.Equal(0f, shown().GetPixel(5, 82).a);
        Assert.Equal(Color.red, shown().GetPixel(5, 81));
        // The 82 rows left need five 20-row steps (82 / 20 = 4.1), so five frames are expected to
        // clear down to row 0.
        show.StartCoroutine(show.PixelrReverse());
        Host.Frames(5);
        Assert.Equal(0f, shown().GetPixel(5, 0).a);
    }
}
