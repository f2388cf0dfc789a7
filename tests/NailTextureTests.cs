using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class NailTextureTests : GameTest
{
    [Fact]
    public void ChosenTextureColourAndScaleGoOnTheSelectedNail()
    {
        SalonScene s = null;
        nextBtn next = null;
        GameObject designs = null, textures = null, stickers = null, textureMain = null, parentPanel = null;
        GameObject[] nailTextures = new GameObject[5];
        textureChange[] buttons = new textureChange[2];
        PivotControl swatch = null;
        Slider slider = null;
        Scene(() =>
        {
            s = new SalonScene();
            for (int f = 0; f < 5; f++)
            {
                nailTextures[f] = Scenes.Make("nailTexture" + f, s.fingers[f].transform);
                nailTextures[f].AddComponent<Image>();
                nailTextures[f].SetActive(false);
            }
            designs = Scenes.Make("Designs");
            textures = Scenes.Make("TexturePanel");
            stickers = Scenes.Make("StickerPanel");
            textureMain = Scenes.Make("TextureMain");
            foreach (GameObject g in new[] { designs, textures, stickers, textureMain }) g.SetActive(false);
            next = Scenes.Button("Next", new Vector3(5, -3, 0)).AddComponent<nextBtn>();
            next.ils = true;
            (next.designScrol, next.nexBtn, next.removerBtn, next.removerUp) = (designs, Scenes.Make("NextAgain"), Scenes.Button("Remover", new Vector3(5, 3, 0)), Scenes.Art("removerUp"));
            (next.textureScrol, next.textureMain, next.coloringObj) = (textures, textureMain, s.coloringObj);
            (next.thumbtexture, next.index1Texture, next.index2Texture, next.index3Texture, next.index4Texture) = (nailTextures[0], nailTextures[1], nailTextures[2], nailTextures[3], nailTextures[4]);
            (next.f1, next.f2, next.f3, next.f4, next.f5) = (s.fingers[0], s.fingers[1], s.fingers[2], s.fingers[3], s.fingers[4]);

            GameObject pivot = Scenes.Button("Pivot", new Vector3(-5, 0, 0), 0.5f, 0.5f);
            for (int i = 0; i < 2; i++)
            {
                GameObject b = Scenes.Make((i + 1).ToString(), textures.transform);
                b.AddComponent<Image>();
                b.AddComponent<AudioSource>();
                textureChange tc = buttons[i] = b.AddComponent<textureChange>();
                (tc.pathForScroller, tc.pathForNailTexture, tc.pivot, tc.finalAnim) = ("GamePlay/textures/scroller/", "GamePlay/textures/nail/", pivot, Scenes.Make("final"));
                (tc.textureOnNail, tc.texture1, tc.texture2, tc.texture3, tc.texture4) = (nailTextures[0], nailTextures[1], nailTextures[2], nailTextures[3], nailTextures[4]);
            }
            parentPanel = Scenes.Make("Swatches", textures.transform);
            Scenes.Make("swatchImage", parentPanel.transform).AddComponent<Image>();
            swatch = Scenes.Button("Swatch", new Vector3(-5, 2, 0), 0.5f, 0.5f).AddComponent<PivotControl>();
            (swatch.pivot, swatch.parentPanel, swatch.value, swatch.colorNum) = (pivot, parentPanel, Color.blue, 4);
            (swatch.nailTexture, swatch.nailTexture1, swatch.nailTexture2, swatch.nailTexture3, swatch.nailTexture4) = (nailTextures[0], nailTextures[1], nailTextures[2], nailTextures[3], nailTextures[4]);
            slider = Scenes.Make("Slider").AddComponent<Slider>();
            slider.maxValue = 2f;
            slider.value = 1f;
            nailTextures[0].AddComponent<SliderZoom>().ourSlider = slider;
            netbtntexture toStickers = Scenes.Button("ToStickers", new Vector3(5, -1, 0)).AddComponent<netbtntexture>();
            (toStickers.textureScroll, toStickers.stickerScroll) = (textures, stickers);
        });
        SalonScene.Choose(s, 0);
        Tap(next.gameObject);
        Assert.True(designs.activeSelf && textures.activeSelf && textureMain.activeSelf && nailTextures[0].activeSelf);
        Assert.False(s.coloringObj.activeSelf || AppController.isReadyToPaint || AppController.isRemover);
        Assert.Equal(new Vector3(0, 0.81f, 0), s.fingers[0].transform.position);
        Assert.Same(next.removerUp, next.removerBtn.GetComponent<SpriteRenderer>().sprite);
        Assert.Same(Resources.Load<Sprite>("GamePlay/textures/scroller/(2)"), buttons[1].GetComponent<Image>().sprite);

        buttons[0].Texturechange();
        buttons[1].Texturechange();
        Assert.Same(Resources.Load<Sprite>("GamePlay/textures/nail/(2)"), nailTextures[0].GetComponent<Image>().sprite);
        Assert.Equal(2, AppController.myTexturename);
        Assert.Equal(1, buttons[1].GetComponent<AudioSource>().playCount);

        Host.Frame();
        Assert.Equal(Color.white, nailTextures[0].GetComponent<Image>().color);
        swatch.transform.position = new Vector3(-5, 0.2f, 0);
        Host.Frame();
        Assert.Equal(Color.blue, nailTextures[0].GetComponent<Image>().color);
        Assert.Equal(Color.blue, parentPanel.transform.GetChild(0).GetComponent<Image>().color);
        Assert.Equal(4, AppController.myTextureColorNum);

        Assert.Equal(Vector3.one, AppController.myTextureScale);
        slider.value = 1.2f;
        Assert.Equal(new Vector3(1.2f, 1.2f, 1.2f), nailTextures[0].transform.localScale);
        Assert.Equal(new Vector3(1.2f, 1.2f, 1.2f), AppController.myTextureScale);

        Tap(new Vector3(5, -1, 0));
        Assert.True(stickers.activeSelf);
        Assert.False(textures.activeSelf);
    }

    [Fact]
    public void PolishNextButtonHidesItselfStopsTheColouringAndFillsTheSlot()
    {
        nextBtn next = null;
        GameObject designs = null, picture = null, slot = null;
        SpriteRenderer source = null;
        Scene(() =>
        {
            Scenes.MainCamera();
            next = Scenes.Button("Next", new Vector3(5, -3, 0)).AddComponent<nextBtn>();
            (next.nailPolish, next.integrateWork) = (true, true);
            next.designScrol = designs = Make("Designs");
            picture = next.nexBtn = Make("Picture");
            picture.AddComponent<SpriteRenderer>().sprite = SalonScene.SpriteOf(SalonScene.Filled(10, Color.white));
            picture.AddComponent<newColoring1>();
            (next.removerBtn, next.textureScrol, next.coloringObj) = (Scenes.Button("Remover", new Vector3(5, 3, 0)), Make("Textures"), Make("Colouring"));
            next.im = Make("Integrate");
            Make("header", next.im.transform);
            Transform row = Make("row", next.im.transform).transform;
            slot = Make("slot", row);
            slot.AddComponent<RectTransform>();
            Make("image", slot.transform).AddComponent<Image>();
            Make("last", row);
            slot.SetActive(false);
            source = next.sp = Make("Source").AddComponent<SpriteRenderer>();
            source.sprite = Art("design");
        });
        Tap(next.gameObject);
        Assert.False(designs.activeSelf || next.gameObject.activeSelf);
        Assert.False(picture.GetComponent<newColoring1>().enabled);
        Assert.True(slot.activeSelf);
        Assert.Same(source.sprite, slot.transform.GetChild(0).GetComponent<Image>().sprite);
        Assert.Equal(new Vector3(-0.02f, 0.76f, 0f), slot.transform.position);
    }
}
