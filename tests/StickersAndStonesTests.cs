using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StickersAndStonesTests : GameTest
{
    SalonScene s;
    GameObject decor, stickerPanel, stonePanel, handPose, textureCanvas, share;
    stickersonScroller[] items = new stickersonScroller[3];
    nextbtnSticker toStones;
    nextBtnStone done;

    void Build()
    {
        Scene(() =>
        {
            s = new SalonScene();
            decor = Scenes.Make("decor0", null, new Vector3(-0.02f, 0.66f, -1f));
            Scenes.Make("base", decor.transform);
            GameObject decor1 = Scenes.Make("decor1", null, new Vector3(-0.02f, 0.66f, -1f));
            stickerPanel = Scenes.Make("StickerPanel");
            stonePanel = Scenes.Make("StonePanel");
            stonePanel.SetActive(false);
            GameObject sticker = SalonScene.Prefab("stickers", "stickerChild"), stone = SalonScene.Prefab("stones", "Untagged");
            for (int i = 0; i < 3; i++)
            {
                GameObject item = Scenes.Make((i + 1).ToString(), i < 2 ? stickerPanel.transform : stonePanel.transform);
                item.AddComponent<Image>();
                item.AddComponent<AudioSource>();
                stickersonScroller sc = items[i] = item.AddComponent<stickersonScroller>();
                (sc.stoneprefab, sc.path, sc.pathForScroller, sc.notMatchingScene) = (i < 2 ? sticker : stone, "GamePlay/stickers/nail/", "GamePlay/stickers/scroller/", true);
                (sc.finalParent, sc.finalParent1) = (decor, decor1);
            }
            toStones = Scenes.Button("ToStones", new Vector3(5, -3, 0)).AddComponent<nextbtnSticker>();
            (toStones.ObjToHandle, toStones.stonescrol, toStones.stickerscrol) = (new[] { decor }, stonePanel, stickerPanel);
            handPose = Scenes.Make("HandPose");
            handPose.AddComponent<Animator>().speed = 0;
            Scenes.Make("HandSlots", handPose.transform);
            textureCanvas = Scenes.Make("TextureCanvas");
            share = Scenes.Make("Share");
            share.SetActive(false);
            done = Scenes.Button("Done", new Vector3(5, -2, 0)).AddComponent<nextBtnStone>();
            (done.stonescrol, done.hand, done.btnObj, done.textureCanvas, done.fingerToUse, done.selectionBtnObjs) = (stonePanel, handPose, s.btnObj, textureCanvas, s.holder, s.selection);
            (done.ObjToHandle, done.f1, done.shar, done.share) = (new[] { decor }, s.fingers[0], true, share);
        });
        SalonScene.Choose(s, 0);
        AppController.isReadyToPaint = false;
    }

    static Vector3 Nail => new Vector3(-0.02f, 0.66f, 0);
    static Touch Moved(Vector3 at, Vector3 by) => new Touch { position = Camera.main.WorldToScreenPoint(at), deltaPosition = (Vector2)(by * 100f), phase = TouchPhase.Moved };

    [Fact]
    public void StickerIsReplacedMovedAndSizedThenStonesStackAndTheFingerIsFinished()
    {
        Build();
        items[0].changeSticker();
        GameObject first = decor.transform.GetChild(1).gameObject;
        items[1].changeSticker();
        Assert.True(first == null);
        Assert.Equal(2, decor.transform.childCount);
        GameObject sticker = decor.transform.GetChild(1).gameObject;
        Assert.Same(Resources.Load<Sprite>("GamePlay/stickers/nail/(2)"), sticker.transform.GetChild(0).GetChild(1).GetComponent<Image>().sprite);
        Assert.Equal(new Vector3(-0.02f, 0.66f, -1f), sticker.transform.position);

        Drag(Nail, Nail + new Vector3(0.2f, 0.2f, 0), Nail + new Vector3(0.3f, 0.4f, 0));
        Assert.Equal(new Vector3(0.28f, 1.06f, -1f), sticker.transform.position);
        for (int i = 0; i < 4; i++) Touches(Moved(new Vector3(0.28f, 1.06f, 0), new Vector3(-0.1f, 0, 0)), Moved(new Vector3(1.5f, 1.06f, 0), new Vector3(0.1f, 0, 0)));
        Assert.Equal(1.3f, sticker.transform.localScale.x, 3);
        Touches(Moved(new Vector3(0.28f, 1.06f, 0), new Vector3(0.1f, 0, 0)), Moved(new Vector3(1.5f, 1.06f, 0), new Vector3(-0.1f, 0, 0)));
        Assert.Equal(1.2f, sticker.transform.localScale.x, 3);
        Touches(TouchAt(new Vector3(0.28f, 1.06f, 0), TouchPhase.Ended), TouchAt(new Vector3(1.5f, 1.06f, 0), TouchPhase.Ended));

        Tap(toStones.gameObject);
        Assert.False(sticker.transform.GetChild(0).GetComponent<Collider2D>().enabled || sticker.transform.GetChild(0).GetChild(0).gameObject.activeSelf);
        Assert.True(stonePanel.activeSelf && !stickerPanel.activeSelf);

        items[2].ChangeImage();
        items[2].ChangeImage();
        Assert.Equal(-2.2f, decor.transform.GetChild(2).position.z, 4);
        Assert.Equal(-2.5f, decor.transform.GetChild(3).position.z, 4);

        Tap(done.gameObject);
        Assert.Same(handPose.transform.GetChild(0), s.fingers[0].transform.parent);
        Assert.Equal(new Vector3(2.62f, 0.58f, 0), s.fingers[0].transform.localPosition);
        Assert.Same(s.fingers[0].transform, decor.transform.parent);
        Assert.Equal(Vector3.zero, decor.transform.localPosition);
        Assert.False(decor.transform.GetChild(3).GetChild(0).GetComponent<Collider2D>().enabled);
        Assert.True(nextBtnStone.c1 && share.activeSelf && s.btnObj.activeSelf);
        Assert.False(nailanimBack.f1 || s.holder.activeSelf || stonePanel.activeSelf || textureCanvas.activeSelf);
        Assert.False(handPose.GetComponent<Animator>().GetBool("thumb") || s.btnObj.GetComponent<Animator>().GetBool("outside"));
        Assert.Equal(1f, handPose.GetComponent<Animator>().speed);

        SalonScene.Choose(s, 1);
        items[0].changeSticker();
        Assert.True(sticker != null);
    }

    [Fact]
    public void SixthStoneOnANailReplacesTheOldest()
    {
        Build();
        stonePanel.SetActive(true);
        for (int i = 0; i < 5; i++) items[2].ChangeImage();
        GameObject oldest = decor.transform.GetChild(1).gameObject;
        items[2].ChangeImage();
        Assert.True(oldest == null);
        Assert.Equal(6, decor.transform.childCount);
        Assert.Equal(-2.2f, decor.transform.GetChild(1).position.z, 4);
        Assert.Equal(-2.5f, decor.transform.GetChild(5).position.z, 4);
    }

    [Fact]
    public void StickerDraggedOffTheNailIsRemoved()
    {
        Build();
        items[0].changeSticker();
        GameObject sticker = decor.transform.GetChild(1).gameObject;
        Drag(Nail, Nail + new Vector3(1f, 0, 0), Nail + new Vector3(2.5f, 0, 0));
        Assert.True(sticker == null);
        Assert.Equal(-1, stickersonScroller.countCloans);
    }

    [Fact]
    public void BackButtonsUndoEachStageAndReplayClearsTheStickers()
    {
        Build();
        GameObject colorObj = Scenes.Make("Colouring"), textureObj = Scenes.Make("TextureObj"), mainTexture = Scenes.Make("MainTexture");
        BackBtn Back(string name, float y)
        {
            BackBtn b = Scenes.Button(name, new Vector3(-5, y, 0)).AddComponent<BackBtn>();
            (b.ObjtoHandle, b.colorObj, b.textureObj, b.maintexture, b.stickerObj, b.stoneObj) = (new[] { decor }, colorObj, textureObj, mainTexture, stickerPanel, stonePanel);
            (b.myShineforColoring, b.myTextureforColoring) = (new[] { s.Paint(0, 4).gameObject }, new[] { s.Paint(0, 5).gameObject });
            return b;
        }
        BackBtn fromStones = Back("FromStones", 3), fromStickers = Back("FromStickers", 1.5f), fromTexture = Back("FromTexture", 0);
        (fromStones.isEnd, fromStickers.isStone, fromTexture.isColoring) = (true, true, true);
        fromTexture.ObjtoHandle = new[] { s.fingers[0] };
        items[0].changeSticker();
        Tap(toStones.gameObject);
        items[2].ChangeImage();
        items[2].ChangeImage();

        Tap(fromStones.gameObject);
        Assert.Equal(2, decor.transform.childCount);
        Assert.True(decor.transform.GetChild(1).GetChild(0).GetComponent<Collider2D>().enabled);
        Assert.True(stickerPanel.activeSelf && !stonePanel.activeSelf);

        Tap(fromStickers.gameObject);
        Assert.Equal(1, decor.transform.childCount);
        Assert.True(textureObj.activeSelf && !stickerPanel.activeSelf);

        s.fingers[0].transform.position = new Vector3(0, 0.81f, 0);
        s.Paint(0, 5).GetComponent<Collider2D>().enabled = false;
        Tap(fromTexture.gameObject);
        Assert.Equal(Vector3.zero, s.fingers[0].transform.position);
        Assert.True(AppController.isReadyToPaint && colorObj.activeSelf && s.Paint(0, 5).GetComponent<Collider2D>().enabled);
        Assert.False(mainTexture.activeSelf || textureObj.activeSelf);

        items[0].changeSticker();
        items[1].changeSticker();
        Scenes.Button("Replay", new Vector3(-5, -3, 0)).AddComponent<replaybtn>();
        Tap(new Vector3(-5, -3, 0));
        Assert.Equal(1, decor.transform.childCount);
    }
}
