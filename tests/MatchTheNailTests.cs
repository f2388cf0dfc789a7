/*
 * Drives the salon scene in matching mode. Build wires a target hand, thirty polishes, the
 * texture, sticker and stone panels, and the completion and share objects into the scene. The
 * helpers colour a finger, size and place a decoration with touch input, and play completionAnim's
 * events. The tests follow one finger each through polish, texture, sticker or stones, then finish
 * a whole target hand and check that a wrong polish fills nothing. A last test covers hand
 * locking, the share panel and the caps on a fresh scene. Each step's outcome is read from flags
 * in AppController and from static arrays and flags on the game's components.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MatchTheNailTests : GameTest
{
    /// <summary>
    /// Objects from the last Build are kept in fields so the helpers and tests can reach them after
    /// the scene has loaded. The arrays are filled by index inside the build action.
    /// </summary>
    SalonScene s;
    selectNailPolish[] polishes = new selectNailPolish[30];
    GameObject textureMain, stickerPanel, stonePanel, finalAnim, tutorialHand, handPose;
    GameObject[] hints = new GameObject[3], slots = new GameObject[5], nailTextures = new GameObject[5];
    GameObject texturePanel, pivot, nextTexture, share, sharePanel;
    /// <summary>
    /// textures, stickers and stones leave index 0 empty. Build fills textures[1..2] and stickers
    /// and stones [1..4], so a target's texture, sticker or stone number indexes them directly.
    /// </summary>
    textureChange[] textures = new textureChange[3];
    PivotControl swatch;
    Slider slider;
    stickersonScroller[] stickers = new stickersonScroller[5], stones = new stickersonScroller[5];

    void Build()
    {
        // The first hand of AllHands is the target that the whole-hand test reads finger by
        // finger; it is set before the scene is built.
        AppController.curentHand = AllHands.allHands[0];
        Scene(() =>
        {
            s = new SalonScene(matching: true);
            Make("Matching").AddComponent<GenerateHand>().targetNails = new GameObject[0];
            ShowParticles particles = Make("Particles").AddComponent<ShowParticles>();
            particles.celebration = Make("Celebration").AddComponent<ParticleSystem>();
            particles.click = Make("Click").AddComponent<ParticleSystem>();
            nailSelectionTutorial tutorial = Make("Tutorial").AddComponent<nailSelectionTutorial>();
            for (int i = 0; i < 3; i++) hints[i] = Make("hint" + (i + 1));
            (tutorial.hand, tutorial.fingers, tutorial.hints) = (tutorialHand = Make("TutorialHand"), s.clicks, hints);
            textureMain = Make("TextureMain");
            stickerPanel = Make("StickerPanel");
            stonePanel = Make("StonePanel");
            GameObject textures = Make("TexturePanel");
            // The four panels start hidden; colouring a finger is expected to open the one its
            // target needs.
            foreach (GameObject g in new[] { textureMain, stickerPanel, stonePanel, textures }) g.SetActive(false);
            finalAnim = Make("FinalAnim");
            finalAnim.AddComponent<completionAnim>();
            finalAnim.SetActive(false);

            GameObject caps = Make("Caps");
            activeOtherCaps panel = caps.AddComponent<activeOtherCaps>();
            for (int i = 0; i < 30; i++)
            {
                GameObject p = Make("polish" + i, caps.transform);
                for (int j = 0; j < 3; j++) Make("part" + j, p.transform);
                polishes[i] = p.AddComponent<selectNailPolish>();
                (polishes[i].removerBtn, polishes[i].texture, polishes[i].panel, polishes[i].index) = (Button("Remover" + i, new Vector3(6, 3, 0)), s.holder, panel, i);
                p.AddComponent<AudioSource>();
            }
            Color[] colours = new Color[30];
            // Thirty distinct colours whose red rises by 1/30 per index; for example, index 2 is
            // (0.067, 0.5, 0.5). Both paint layers of every finger share this array, so a polish
            // index names the same colour on either layer.
            for (int i = 0; i < 30; i++) colours[i] = new Color(i / 30f, 0.5f, 0.5f, 1);
            for (int f = 0; f < 5; f++) s.Paint(f, 5).colorValue = s.Paint(f, 4).colorValue = colours;

            colorMatchingDone cmd = Make("ColorMatchingDone").AddComponent<colorMatchingDone>();
            (cmd.textureScrol, cmd.stickerscrol, cmd.stonescrol, cmd.textureMain, cmd.coloringObj) = (textures, stickerPanel, stonePanel, textureMain, s.coloringObj);
            (cmd.f1, cmd.f2, cmd.f3, cmd.f4, cmd.f5) = (s.fingers[0], s.fingers[1], s.fingers[2], s.fingers[3], s.fingers[4]);
            for (int f = 0; f < 5; f++)
            {
                // Child 0 of each decor object is that finger's nail texture image, and it starts
                // hidden.
                nailTextures[f] = s.decor[f].transform.GetChild(0).gameObject;
                nailTextures[f].AddComponent<Image>();
                nailTextures[f].SetActive(false);
            }
            (cmd.thumbtexture, cmd.index1Texture, cmd.index2Texture, cmd.index3Texture, cmd.index4Texture) = (nailTextures[0], nailTextures[1], nailTextures[2], nailTextures[3], nailTextures[4]);
            texturePanel = textures;
            // The swatch has to be moved onto this pivot. Its colorNum 2 is the value the texture
            // test expects in AppController.myTextureColorNum once a texture is chosen.
            pivot = Button("Pivot", new Vector3(-5, 0, 0), 0.5f, 0.5f);
            swatch = Button("Swatch", new Vector3(-5, 2, 0), 0.5f, 0.5f).AddComponent<PivotControl>();
            (swatch.pivot, swatch.parentPanel, swatch.value, swatch.colorNum) = (pivot, textures, Color.blue, 2);
            (swatch.nailTexture, swatch.nailTexture1, swatch.nailTexture2, swatch.nailTexture3, swatch.nailTexture4) = (nailTextures[0], nailTextures[1], nailTextures[2], nailTextures[3], nailTextures[4]);
            slider = Make("Slider").AddComponent<Slider>();
            // The slider starts at 1; the whole-hand test sets it from the target's texture scale
            // x before choosing a texture.
            slider.value = 1f;
            for (int n = 1; n <= 2; n++)
            {
                GameObject button = Make(n.ToString(), textures.transform);
                button.AddComponent<Image>();
                button.AddComponent<AudioSource>();
                textureChange tc = this.textures[n] = button.AddComponent<textureChange>();
                (tc.pathForScroller, tc.pathForNailTexture, tc.pivot, tc.finalAnim) = ("GamePlay/textures/scroller/", "GamePlay/textures/nail/", pivot, finalAnim);
                (tc.textureOnNail, tc.texture1, tc.texture2, tc.texture3, tc.texture4) = (nailTextures[0], nailTextures[1], nailTextures[2], nailTextures[3], nailTextures[4]);
            }
            foreach (GameObject nail in nailTextures) nail.AddComponent<SliderZoom>().ourSlider = slider;
            netbtntexture next = (nextTexture = Button("NextTexture", new Vector3(6, -3, 0))).AddComponent<netbtntexture>();
            (next.textureScroll, next.stickerScroll) = (textures, stickerPanel);
            share = Make("Share");
            share.AddComponent<Animator>().enabled = false;
            share.SetActive(false);
            (sharePanel = Make("SharePanel")).AddComponent<shareAppearMatchScene>().share = share;
            sharePanel.SetActive(false);

            handPose = Make("HandPose");
            handPose.AddComponent<Animator>();
            // One slot per finger under the hand pose; a finished finger is expected to be
            // reparented to its slot at local zero.
            for (int f = 0; f < 5; f++) slots[f] = Make("slot" + f, handPose.transform);
            GameObject[] decor = s.decor;
            NextBtnMatchingSticker afterSticker = Make("AfterSticker").AddComponent<NextBtnMatchingSticker>();
            NextBtnMatchingStone afterStone = Make("AfterStone").AddComponent<NextBtnMatchingStone>();
            (afterSticker.ObjToHandle, afterSticker.refObj, afterSticker.selection, afterSticker.stickerscrol, afterSticker.stonescrol) = (decor, slots, s.selection, stickerPanel, stonePanel);
            (afterSticker.textureMain, afterSticker.fingerToUse, afterSticker.coloringObj, afterSticker.hand, afterSticker.btnObj) = (textureMain, s.holder, s.coloringObj, handPose, s.btnObj);
            (afterSticker.f1, afterSticker.f2, afterSticker.f3, afterSticker.f4, afterSticker.f5) = (s.fingers[0], s.fingers[1], s.fingers[2], s.fingers[3], s.fingers[4]);
            (afterStone.ObjToHandle, afterStone.refObj, afterStone.selection, afterStone.stickerscrol, afterStone.stonescrol) = (decor, slots, s.selection, stickerPanel, stonePanel);
            (afterStone.textureMain, afterStone.fingerToUse, afterStone.coloringObj, afterStone.hand, afterStone.btnObj) = (textureMain, s.holder, s.coloringObj, handPose, s.btnObj);
            (afterStone.f1, afterStone.f2, afterStone.f3, afterStone.f4, afterStone.f5) = (s.fingers[0], s.fingers[1], s.fingers[2], s.fingers[3], s.fingers[4]);

            GameObject stickerPrefab = SalonScene.Prefab("stickers", "stickerChild"), stonePrefab = SalonScene.Prefab("stones", "Untagged");
            // Item makes one scroller entry under the given panel. Every entry puts its
            // decorations under child 1 of the matching finger's decor object, which is where
            // PlaceAndConfirm looks for the newest one.
            stickersonScroller Item(string name, GameObject panelObj, GameObject prefab)
            {
                GameObject item = Make(name, panelObj.transform);
                item.AddComponent<Image>();
                item.AddComponent<AudioSource>();
                stickersonScroller sc = item.AddComponent<stickersonScroller>();
                (sc.stoneprefab, sc.path, sc.pathForScroller, sc.FinalAnim) = (prefab, "GamePlay/stickers/nail/", "GamePlay/stickers/scroller/", finalAnim);
                (sc.finalParent, sc.finalParent1, sc.finalParent2, sc.finalParent3, sc.finalParent4) =
                    (decor[0].transform.GetChild(1).gameObject, decor[1].transform.GetChild(1).gameObject, decor[2].transform.GetChild(1).gameObject, decor[3].transform.GetChild(1).gameObject, decor[4].transform.GetChild(1).gameObject);
                return sc;
            }
            for (int n = 1; n <= 4; n++) (stickers[n], stones[n]) = (Item(n.ToString(), stickerPanel, stickerPrefab), Item(n.ToString(), stonePanel, stonePrefab));
        });
    }

    static Vector3 Nail(float x, float y = 0.66f) => new Vector3(x, y, 0);

    /// <summary>Chooses finger f, paints a stroke with polish index p and waits the fill's delay.</summary>
    void ColourFinger(int f, int p)
    {
        // Choose comes before the polish is selected. The stroke from x -0.2 to 0.2 takes four
        // frames, and forty more frames let the fill's delay pass before any assert.
        SalonScene.Choose(s, f);
        polishes[p].NailPolishSelected();
        Drag(Nail(-0.2f), Nail(0f), Nail(0.2f));
        Host.Frames(40);
    }

    /// <summary>Pinches the newest decoration on finger f down to size, drags it by a world offset, then plays completionAnim's three events.</summary>
    void PlaceAndConfirm(int f, Vector3 by, float size = 1f)
    {
        // Each pinch frame shrinks the item by a tenth. Size 0.6 gives round(0.4 * 10) = 4 pinch
        // frames and a final Ended frame; size 1 gives none and skips the Ended frame too.
        int pinches = Mathf.RoundToInt((1f - size) * 10f);
        Transform items = s.decor[f].transform.GetChild(1);
        // The newest decoration is the last child of decor child 1. The second touch sits 1.5
        // world units to its right, and in each pinch frame the two touches move 0.1 toward each
        // other.
        Vector3 at = items.GetChild(items.childCount - 1).position, other = at + new Vector3(1.5f, 0, 0);
        for (int i = 0; i < pinches; i++)
            Touches(TouchAt(at, TouchPhase.Moved, new Vector3(0.1f, 0, 0)), TouchAt(other, TouchPhase.Moved, new Vector3(-0.1f, 0, 0)));
        if (pinches > 0) Touches(TouchAt(at, TouchPhase.Ended), TouchAt(other, TouchPhase.Ended));
        // The drag starts on the item itself so that it carries the item by the given offset,
        // passing through the halfway point.
        Drag(at, at + by * 0.5f, at + by);
        Confirm();
        Host.Frame();
    }

    /// <summary>completionAnim's three animation events, then the frame in which it confirms.</summary>
    void Confirm()
    {
        for (int i = 0; i < 3; i++) finalAnim.SendMessage("WaitForIt");
        Host.Frame();
    }

    [Fact]
    public void FingerWithASticker()
    {
        Build();
        Host.Frame();
        // The first frame in matching mode is expected to set isMatching and show the tutorial
        // hand before any tap.
        Assert.True(AppController.isMatching && tutorialHand.activeSelf);
        Tap(s.clicks[0]);
        Assert.Equal(0, AppController.previousFinger);
        Assert.Equal(1, clickNail.fingCount);
        Assert.False(tutorialHand.activeSelf || s.clicks[0].GetComponent<Collider2D>().enabled);

        ColourFinger(0, 2);
        // The nail layer's texture is expected to hold colorValue[2], the colour of polish 2,
        // sampled at one pixel.
        Assert.Equal(s.Paint(0, 5).colorValue[2], s.fingers[0].transform.GetChild(5).GetComponent<SpriteRenderer>().sprite.texture.GetPixel(21, 21));
        Assert.True(stickerPanel.activeSelf && textureMain.activeSelf && hints[1].activeSelf);
        Assert.False(s.coloringObj.activeSelf || newColoring.matchingDone);
        Assert.Equal(0.81f, s.fingers[0].transform.position.y, 4);

        stickers[2].changeSticker();
        Transform placed = s.decor[0].transform.GetChild(1).GetChild(0);
        Assert.Equal(2, placed.GetChild(0).GetComponent<newPinchZoom>().itemNum);
        PlaceAndConfirm(0, new Vector3(0, 0.35f, 0));
        Assert.Equal(new Vector3(0, 0.4f, 0), placed.localPosition);
        Assert.True(placed.GetChild(0).GetComponent<newPinchZoom>().isdone && newPinchZoom.isStickerMatched);
        Assert.True(GameObject.Find("Celebration").GetComponent<ParticleSystem>().isPlaying);

        // After confirmation, finger 0 is expected to leave the holder for slot 0 and its sticker
        // to be locked. stickermatchDone[0] is set, and the tutorial hand moves on to the next
        // finger's click target.
        Assert.Same(slots[0].transform, s.fingers[0].transform.parent);
        Assert.Equal(Vector3.zero, s.fingers[0].transform.localPosition);
        Assert.False(placed.GetChild(0).GetComponent<Collider2D>().enabled || placed.GetChild(0).GetComponent<newPinchZoom>().enabled);
        Assert.True(NextBtnMatchingSticker.stickermatchDone[0]);
        Assert.False(nailanimBack.f1 || newPinchZoom.issticker || stickerPanel.activeSelf || s.holder.activeSelf);
        Assert.True(tutorialHand.activeSelf);
        Assert.Equal(s.clicks[1].transform.position, tutorialHand.transform.position);

        s.anim.SendMessage("S1Done1");
        Assert.Equal(1, ClickCamera.count);
        Assert.False(s.rings[0].GetComponent<Collider2D>().enabled);
    }

    [Fact]
    public void FingerWithStones()
    {
        Build();
        Tap(s.clicks[2]);
        ColourFinger(2, 11);
        Assert.True(stonePanel.activeSelf && hints[2].activeSelf);

        // Two stone picks with a frame between them must leave the list asserted next without null
        // or destroyed entries.
        stones[4].ChangeImage();
        Host.Frame();
        stones[1].ChangeImage();
        Assert.True(stickersonScroller.stonesPrefabs3.TrueForAll(stone => stone != null));
        // Stones are placed at size 0.6, which means four pinch frames each. After the first
        // stone, stonematchDone[2] is still false, so a finger with two stones is finished only
        // when the second is confirmed.
        PlaceAndConfirm(2, new Vector3(-0.3f, 0.25f, 0), 0.6f);
        Transform items = s.decor[2].transform.GetChild(1);
        Assert.Equal(new Vector3(-0.3f, 0.2f, items.GetChild(0).localPosition.z), items.GetChild(0).localPosition);
        Assert.False(newPinchZoom.isStone || NextBtnMatchingStone.stonematchDone[2]);

        stones[4].ChangeImage();
        PlaceAndConfirm(2, new Vector3(0.3f, 0.55f, 0), 0.6f);
        Assert.Equal(0.6f, items.GetChild(1).localPosition.y, 4);
        Assert.Equal(new Vector3(0.6f, 0.6f, 1f), items.GetChild(1).localScale);
        Assert.True(NextBtnMatchingStone.stonematchDone[2]);
        Assert.Same(slots[2].transform, s.fingers[2].transform.parent);
        Assert.False(newPinchZoom.isStone || stonePanel.activeSelf || nailanimBack.f3);
    }

    [Fact]
    public void AWholeTargetHandIsFinishedAndTheNextGameCountsFromZero()
    {
        Build();
        for (int f = 0; f < 5; f++)
        {
            Hand.Finger target = AppController.curentHand.fingers[f];
            // (colorNumber + 29) % 30 gives the polish index one below the target's colour number,
            // wrapping: colour 3 uses polish 2, and colour 0 uses polish 29.
            ColourFinger(f, (target.colorNumber + 29) % 30);
            // A value of -1 marks no texture here and no sticker below; the stones come as an
            // array that may be empty.
            if (target.textureNumber != -1)
            {
                (swatch.colorNum, slider.value) = (target.textureColorNumber, target.textureScale.x);
                textures[target.textureNumber].Texturechange();
                swatch.transform.position = pivot.transform.position;
                Host.Frames(2);
                Confirm();
                Tap(nextTexture);
            }
            if (target.stickerNumber != -1)
            {
                stickers[target.stickerNumber].changeSticker();
                PlaceAndConfirm(f, target.stickerPosition, target.stickerSize.x);
            }
            for (int i = 0; i < target.stoneNumber.Length; i++)
            {
                stones[target.stoneNumber[i]].ChangeImage();
                PlaceAndConfirm(f, target.stonPosition[i], target.stoneSize[i].x);
            }
            Assert.Same(slots[f].transform, s.fingers[f].transform.parent);
        }
        sharePanel.SetActive(true);
        Assert.True(share.activeSelf && share.GetComponent<Animator>().enabled);

        // Reloading scene 0 gives a fresh salon scene in s. fingCount must start from 0 there even
        // though all five fingers were chosen before.
        Host.LoadScene(0);
        Host.Frame();
        Assert.Equal(0, clickNail.fingCount);
        Tap(s.clicks[0]);
        Assert.Equal(1, clickNail.fingCount);
    }

    [Fact]
    public void WrongPolishDoesNotFillTheNail()
    {
        Build();
        Tap(s.clicks[0]);
        // Polish 5 is expected to be the wrong one for finger 0, so the nail's sampled pixel stays
        // fully transparent and the sticker panel stays shut.
        ColourFinger(0, 5);
        Texture2D nail = s.fingers[0].transform.GetChild(5).GetComponent<SpriteRenderer>().sprite.texture;
        Assert.Equal(0f, nail.GetPixel(21, 21).a);
        Assert.False(stickerPanel.activeSelf || newColoring.matchingDone || selectNailPolish.myColorMatched);
        Assert.True(s.coloringObj.activeSelf);

        // Choosing another polish and then a texture on polish 5 must still not count as a colour
        // match.
        polishes[2].NailPolishSelected();
        polishes[5].newTexture = Art("glitter");
        polishes[5].TextureSelected();
        Assert.False(selectNailPolish.myColorMatched);
    }

    [Fact]
    public void FingerWithATextureConfirmsOnceTheTextureColourAndScaleMatch()
    {
        Build();
        Tap(s.clicks[1]);
        ColourFinger(1, 6);
        Assert.True(texturePanel.activeSelf && nailTextures[1].activeSelf && hints[0].activeSelf);
        // With the swatch on the pivot but no texture chosen, myTextureColorNum is expected to
        // keep its reset value of -1. Only after Texturechange and two frames does it take the
        // swatch's colorNum of 2.
        swatch.transform.position = pivot.transform.position;
        Host.Frame();
        Assert.Equal(-1, AppController.myTextureColorNum);

        textures[1].Texturechange();
        Host.Frames(2);
        Assert.Equal(2, AppController.myTextureColorNum);
        Assert.True(finalAnim.activeSelf && textureChange.istextureMatch);
        Assert.False(pivot.GetComponent<Collider2D>().enabled);
        Confirm();
        Assert.True(textureChange.matchingDone);
        Assert.False(finalAnim.activeSelf);
    }

    [Fact]
    public void LockedHandsShareAndCapsFollowTheirRules()
    {
        HandSelector locked = null, open = null;
        GameObject curtain = null, share = null, caps = null;
        Scene(() =>
        {
            curtain = Make("Curtain");
            curtain.SetActive(false);
            locked = Make("LockedHand").AddComponent<HandSelector>();
            (locked.HandNumber, locked.isLock, locked.curtin) = (1, true, curtain);
            open = Make("OpenHand").AddComponent<HandSelector>();
            open.curtin = curtain;
        });
        // A locked hand is ignored until the PlayerPrefs key named like its GameObject is 1. Then
        // it becomes current with number 1. The open hand, whose HandNumber keeps its default of
        // 0, picks hand 0 and shows the curtain.
        locked.OnClick();
        Assert.Null(AppController.curentHand);
        Assert.False(curtain.activeSelf);
        PlayerPrefs.SetInt("LockedHand", 1);
        locked.OnClick();
        Assert.Same(AllHands.allHands[1], AppController.curentHand);
        Assert.Equal(1, AppController.CurentHandNumber);
        open.OnClick();
        Assert.Same(AllHands.allHands[0], AppController.curentHand);
        Assert.True(curtain.activeSelf);

        // These statics are set before the second scene loads, so its start sees a finished match:
        // five fingers chosen and a polish still selected.
        AppController.isMatching = true;
        AppController.paintColorSelected = 7;
        clickNail.fingCount = 5;
        Scene(() =>
        {
            share = Make("Share");
            share.AddComponent<Animator>().enabled = false;
            share.SetActive(false);
            Make("SharePanel").AddComponent<shareAppearMatchScene>().share = share;
            caps = Make("Caps");
            caps.AddComponent<activeOtherCaps>();
            Make("Hands").AddComponent<HandSelector>();
        });
        Host.Frame();
        // Host.Log lines that start with "colour " are counted; five are expected with fingCount
        // at 5, and paintColorSelected is expected back at 0.
        Assert.Equal(5, Host.Log.FindAll(l => l.StartsWith("colour ")).Count);
        Assert.True(share.activeSelf && share.GetComponent<Animator>().enabled);
        Assert.Equal(0, AppController.paintColorSelected);
        GameObject.Find("SharePanel").SetActive(false);
        Assert.False(share.activeSelf);
    }
}
