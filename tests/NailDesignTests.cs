/*
 * Exercises the salon's nail design button. Each tap is expected to move every finger on to the
 * next of five design sets, give each finger a copied white layer, and set the background, the
 * masks and a click sound. After the fifth set it wraps back to the first. A tap during a dialogue
 * is ignored, and a matching target nail is kept on the same design.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class NailDesignTests : GameTest
{
    static GameObject[] Fingers(NailChange nc) => new[] { nc.thumb, nc.first, nc.midle, nc.third, nc.little };

    [Fact]
    public void EachTapPutsTheNextDesignOnEveryFinger()
    {
        NailChange nc = null;
        Scene(() => nc = Scenes.Salon(coloring: true));
        Vector3 button = nc.transform.position;
        // Two taps from the start give design set 2, which the asserts below check on all five
        // fingers.
        Tap(button);
        Tap(button);
        foreach (GameObject finger in Fingers(nc))
        {
            for (int i = 0; i < 5; i++) Assert.Same(nc.Nail2[i], finger.transform.GetChild(i).GetComponent<SpriteRenderer>().sprite);
            Sprite white = finger.transform.GetChild(5).GetComponent<SpriteRenderer>().sprite;
            // The white layer must be a new sprite with the same pixels as the resource, not the
            // resource itself, while the dark layer uses the resource directly.
            Assert.NotSame(Resources.Load<Sprite>("GamePlay/nailsDesign/nail2/white"), white);
            Assert.Equal(Resources.Load<Sprite>("GamePlay/nailsDesign/nail2/white").texture.GetPixels(), white.texture.GetPixels());
            Assert.Same(Resources.Load<Sprite>("GamePlay/nailsDesign/nail2/dark"), finger.transform.GetChild(6).GetComponent<Image>().sprite);
        }
        Assert.Same(nc.bg[2], nc.nailbg.GetComponent<SpriteRenderer>().sprite);
        Assert.Same(nc.Nail2[0], nc.texturemask6.GetComponent<Image>().sprite);
        Assert.Equal(new Vector3(0f, 0.18f, 0f), nc.mainMask.transform.localPosition);
        Assert.Equal(new Vector2(4.7f, 4.7f), nc.mainMask.GetComponent<RectTransform>().sizeDelta);
        Assert.Equal(2, nc.GetComponent<AudioSource>().playCount);

        AppController._isDialogue = true;
        Tap(button);
        Assert.Same(nc.Nail2[0], nc.thumb.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite);
        Assert.Same(nc.bg[2], nc.nailbg.GetComponent<SpriteRenderer>().sprite);
    }

    [Fact]
    public void DesignsWrapAfterTheFifthAndTheMatchingTargetFollows()
    {
        NailChange nc = null;
        GameObject target = null;
        Scene(() =>
        {
            nc = Scenes.Salon();
            target = Make("TargetNail");
            target.AddComponent<SpriteRenderer>();
            Make("Matching").AddComponent<GenerateHand>().targetNails = new[] { target };
        });
        Host.Frame();
        Assert.Same(nc.Nail0[1], target.GetComponent<SpriteRenderer>().sprite);
        // With music off, the taps play no sound, hence a play count of 0 at the end.
        AppController.isMusic = false;
        for (int i = 0; i < 4; i++) Tap(nc.transform.position);
        Assert.Same(nc.Nail4[1], target.GetComponent<SpriteRenderer>().sprite);
        // The fifth tap wraps from set 4 back to set 0, and the target nail follows. Set 0 has its
        // own mask position and size, different from those of set 2.
        Tap(nc.transform.position);
        Assert.Same(nc.Nail0[4], nc.little.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite);
        Assert.Same(nc.Nail0[1], target.GetComponent<SpriteRenderer>().sprite);
        Assert.Equal(new Vector3(-0.01f, 0.08f, 0f), nc.mainMask.transform.localPosition);
        Assert.Equal(new Vector2(100, 100), nc.mainMask.GetComponent<RectTransform>().sizeDelta);
        Assert.Same(nc.bg[2], nc.nailbg.GetComponent<SpriteRenderer>().sprite);
        Assert.Equal(0, nc.GetComponent<AudioSource>().playCount);
    }
}
