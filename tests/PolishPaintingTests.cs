using UnityEngine;
using Xunit;

public class PolishPaintingTests : GameTest
{
    SalonScene s;
    selectNailPolish polish, texturePolish;
    remover rem;
    GameObject caps;

    void Build()
    {
        Scene(() =>
        {
            s = new SalonScene();
            Scenes.Make("Escape").AddComponent<EscapeScript>();
            GameObject removerBtn = Scenes.Button("Remover", new Vector3(5, -3, 0));
            rem = removerBtn.AddComponent<remover>();
            rem.tabColor = Scenes.Art("removerDown");
            rem.orignaltabColor = Scenes.Art("removerUp");
            caps = Scenes.Make("Caps");
            for (int i = 0; i < 2; i++)
            {
                GameObject cap = Scenes.Make("cap" + i, caps.transform);
                for (int j = 0; j < 3; j++) Scenes.Make("part" + j, cap.transform).SetActive(false);
            }
            activeOtherCaps panel = caps.AddComponent<activeOtherCaps>();
            selectNailPolish Polish(string name, int index)
            {
                GameObject p = Scenes.Make(name, caps.transform.GetChild(index));
                p.AddComponent<AudioSource>();
                for (int j = 0; j < 3; j++) Scenes.Make("sign" + j, p.transform);
                selectNailPolish sp = p.AddComponent<selectNailPolish>();
                (sp.removerBtn, sp.removerUp, sp.texture, sp.panel, sp.index) = (removerBtn, rem.orignaltabColor, s.holder, panel, index);
                return sp;
            }
            polish = Polish("green", 1);
            texturePolish = Polish("glitter", 0);
            texturePolish.newTexture = SalonScene.SpriteOf(SalonScene.Filled(100, new Color(0.5f, 0.2f, 0.9f, 1)));
        });
        Host.Frame();
        SalonScene.Choose(s, 0);
    }

    Color Pixel(int x, int y) => s.fingers[0].transform.GetChild(5).GetComponent<SpriteRenderer>().sprite.texture.GetPixel(x, y);
    static Vector3 Nail(float x) => new Vector3(x, 0.66f, 0);

    [Fact]
    public void StrokePaintsThePolishInsideTheBoundaryAndTheRemoverErases()
    {
        Host.SetScreen(1280, 1000);
        Build();
        polish.NailPolishSelected();
        Assert.True(caps.transform.GetChild(0).GetChild(2).gameObject.activeSelf);
        Assert.False(polish.transform.GetChild(2).gameObject.activeSelf);
        Assert.Equal(1, AppController.paintColorSelected);

        Drag(Nail(-0.45f), Nail(-0.2f), Nail(0.1f), Nail(0.45f));
        AudioSource brushSound = s.fingers[0].transform.GetChild(5).GetComponent<AudioSource>();
        Assert.True(brushSound.playCount > 0 && !brushSound.isPlaying);
        Assert.Equal(Color.green, Pixel(30, 50));
        Assert.Equal(Color.green, Pixel(77, 54));
        Assert.Equal(0f, Pixel(10, 50).a);
        Assert.Equal(0f, Pixel(90, 50).a);
        Assert.Equal(0f, Pixel(50, 60).a);

        Tap(rem.transform.position);
        Assert.True(AppController.isRemover && !AppController.isReadyToPaint);
        Assert.Same(rem.tabColor, rem.GetComponent<SpriteRenderer>().sprite);
        Drag(Nail(0.15f), Nail(0.3f));
        Assert.Equal(0f, Pixel(70, 50).a);
        Assert.Equal(Color.green, Pixel(40, 50));

        polish.NailPolishSelected();
        Assert.False(AppController.isRemover || remover.imtabbed);
        Assert.Same(rem.orignaltabColor, rem.GetComponent<SpriteRenderer>().sprite);
    }

    [Fact]
    public void TexturePolishPaintsTheTexturesOwnPixels()
    {
        Build();
        texturePolish.TextureSelected();
        Assert.False(s.Paint(0, 5).isColor);
        Drag(Nail(-0.1f), Nail(0f), Nail(0.1f));
        Assert.Equal(new Color(0.5f, 0.2f, 0.9f, 1), Pixel(50, 50));
        Assert.Equal(0f, Pixel(50, 70).a);

        polish.NailPolishSelected();
        Drag(Nail(-0.1f), Nail(0f), Nail(0.1f));
        texturePolish.TextureSelected();
        s.anim.SendMessage("S1Done");
        Drag(Nail(-0.1f), Nail(0f), Nail(0.1f));
        Assert.Equal(0f, Pixel(50, 50).a);

        GameObject petals = Scenes.Make("Petals");
        for (int i = 0; i < 2; i++)
        {
            GameObject petal = Scenes.Make("petal" + i, petals.transform);
            for (int j = 0; j < 3; j++) Scenes.Make("sign" + j, petal.transform).SetActive(false);
        }
        selectNailPolish chosen = petals.transform.GetChild(1).gameObject.AddComponent<selectNailPolish>();
        (chosen.polishWork, chosen.apply, chosen.index) = (true, s.fingers[0].transform.GetChild(5).gameObject, 2);
        chosen.NailPolishSelected();
        Assert.Equal(Color.blue, AppController.c);
        Assert.True(petals.transform.GetChild(0).GetChild(2).gameObject.activeSelf);
        Assert.False(chosen.transform.GetChild(2).gameObject.activeSelf);
    }

    [Fact]
    public void BrushToolsSwapTheBrushAndPulseAndTheBrushFollowsTheFinger()
    {
        changeBrushSize size = null;
        nailBrushDrag brush = null;
        Build();
        Texture2D big = SalonScene.Filled(20, Color.white);
        size = Scenes.Button("BrushSize", new Vector3(-5, -3, 0)).AddComponent<changeBrushSize>();
        (size.brushSize, size.texture, size.tabColor, size.orignaltabColor) = (SalonScene.SpriteOf(big), s.holder, Scenes.Art("on"), Scenes.Art("off"));
        brush = Scenes.Button("Brush", new Vector3(4, 2, 0)).AddComponent<nailBrushDrag>();
        Host.Frame();

        Tap(size.transform.position);
        Assert.Same(big, s.Paint(0, 4).brushTexture);
        Assert.Same(big, s.Paint(0, 5).brushTexture);
        Assert.Same(size.tabColor, size.GetComponent<SpriteRenderer>().sprite);
        Assert.Equal(1.3f, size.transform.localScale.x, 3);
        Host.Frames(10);
        Assert.Equal(1f, size.transform.localScale.x, 3);

        Drag(new Vector3(4.2f, 2, 0), new Vector3(3.2f, 1, 0), new Vector3(2.2f, 0.5f, 0));
        Assert.Equal(new Vector3(2f, 0.5f, 0), brush.transform.position);
        Assert.False(brush.detected);
    }

    [Fact]
    public void FullSpriteFillsTheNailShapeAndRemoveTextureClearsIt()
    {
        Build();
        maskapplying mask = s.fingers[0].transform.GetChild(5).GetComponent<maskapplying>();
        mask.RemoveTexture();
        AppController.selectedColor = Color.blue;
        mask.isColoring = true;
        mask.CreateFullSprite();
        Assert.Equal(Color.blue, Pixel(20, 79));
        Assert.Equal(0f, Pixel(19, 50).a);
        mask.RemoveTexture();
        Assert.Equal(0f, Pixel(50, 50).a);
    }
}
