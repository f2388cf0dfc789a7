/*
 * Checks what tapping a finger's click target does in the salon scene. The hand animator starts,
 * the target and its finger marker hide, and painting turns on after a delay. The events S2Done
 * and then S2Done2, sent by hand in that order, move the finger onto the holder and then swap its
 * paint layers for its ring. A second test checks that the same tap changes nothing while a
 * dialogue flag is set.
 */
using UnityEngine;
using Xunit;

public class FingerChoiceTests : GameTest
{
    [Fact]
    public void TappedFingerComesUnderTheHolderAndIsFinishedWithItsRing()
    {
        SalonScene s = null;
        Scene(() => s = new SalonScene());
        Tap(s.clicks[1]);
        Animator hand = s.anim.GetComponent<Animator>();
        Assert.True(hand.enabled && hand.GetBool("indexfing"));
        Assert.True(s.btnObj.GetComponent<Animator>().GetBool("outside"));
        Assert.False(s.clicks[1].GetComponent<SpriteRenderer>().enabled);
        Assert.False(s.clicks[1].GetComponent<clickNail>().fingerClickObj.activeSelf);
        Assert.False(s.Paint(1, 5).enabled);
        // Sixty frames let the delayed switch to painting run; before them the layer at (1, 5) is
        // still off.
        Host.Frames(60);
        Assert.True(AppController.isReadyToPaint && s.Paint(1, 5).enabled && s.Paint(1, 4).enabled);

        // The animator's events are raised directly with SendMessage, and S2Done must come before
        // S2Done2.
        s.anim.SendMessage("S2Done");
        GameObject finger = s.fingers[1];
        Assert.Same(s.holder.transform, finger.transform.parent);
        Assert.Equal(Vector3.zero, finger.transform.position);
        Assert.Equal(new Vector3(-0.02f, 0.66f, 0f), finger.transform.GetChild(5).position);
        Assert.True(nailanimBack.f2 && s.coloringObj.activeSelf && s.holder.activeSelf);
        Assert.False(hand.GetBool("indexfing"));
        Assert.Equal(0f, hand.speed);
        Assert.Equal(-12f, s.selection.transform.localPosition.y);

        s.anim.SendMessage("S2Done2");
        Assert.False(s.Paint(1, 5).enabled || s.Paint(1, 4).enabled);
        Assert.True(s.rings[1].activeSelf && s.rings[1].GetComponent<Collider2D>().enabled);
        Assert.False(s.rings[1].GetComponent<SpriteRenderer>().enabled || s.rings[1].transform.GetChild(0).gameObject.activeSelf);
        Assert.Equal(0, ClickCamera.count);
    }

    [Fact]
    public void TapWhileADialogIsUpDoesNothing()
    {
        SalonScene s = null;
        Scene(() => s = new SalonScene());
        // With _isDialogue set and isReadyToPaint cleared, the tap is expected to change nothing.
        // Seventy frames outlast the sixty-frame wait of the first test, so a delayed effect would
        // also be caught.
        AppController._isDialogue = true;
        AppController.isReadyToPaint = false;
        Tap(s.clicks[0]);
        Host.Frames(70);
        Assert.False(s.anim.GetComponent<Animator>().enabled);
        Assert.True(s.clicks[0].GetComponent<SpriteRenderer>().enabled);
        Assert.False(AppController.isReadyToPaint);
    }
}
