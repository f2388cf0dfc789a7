/*
 * Drives small animation and animation-event scripts through taps, SendMessage and frames, and
 * checks what each one changes. The first test covers BgChange cycling backdrop sprites and
 * MakeCircle spreading its items around an ellipse. The second puts many one-purpose helpers on
 * one object, sends each event name to all of them at once, and reads the static counters,
 * Animator values, audio plays and activity flags they leave.
 */
using UnityEngine;
using Xunit;

public class AnimationHelpersTests : GameTest
{
    [Fact]
    public void BackdropsTakeTurnsAndACircleLaysItsItemsAtQuarterTurns()
    {
        BgChange change = null, fingerChange = null;
        Scene(() =>
        {
            Scenes.MainCamera();
            change = Button("Change", new Vector3(5, 3, 0)).AddComponent<BgChange>();
            change.gameObject.AddComponent<AudioSource>();
            (change.bg, change.path, change.limit, change.isBg) = (Make("Backdrop"), "GamePlay/backdrops/bg", 3, true);
            change.bg.AddComponent<SpriteRenderer>();
            fingerChange = Button("FingerChange", new Vector3(-5, 3, 0)).AddComponent<BgChange>();
            fingerChange.gameObject.AddComponent<AudioSource>();
            (fingerChange.bg, fingerChange.finger, fingerChange.path, fingerChange.limit) = (change.bg, Make("Finger"), "GamePlay/backdrops/bg", 3);
            fingerChange.finger.AddComponent<SpriteRenderer>();
        });
        Host.Frame();
        // After one frame the backdrop already shows a sprite from the path, named "bg (n)".
        Assert.StartsWith("bg (", change.bg.GetComponent<SpriteRenderer>().sprite.name);
        string[] seen = new string[4];
        // With limit 3, four taps give indices 0, 1, 2 and then wrap back to 0, and each tap plays
        // the AudioSource once, so playCount reaches 4.
        for (int i = 0; i < 4; i++) { Tap(change.gameObject); seen[i] = change.bg.GetComponent<SpriteRenderer>().sprite.name; }
        Assert.Equal(new[] { "bg (0)", "bg (1)", "bg (2)", "bg (0)" }, seen);
        Assert.Equal(4, change.GetComponent<AudioSource>().playCount);
        // While the static dialogue flag is set a tap changes nothing. The flag is cleared again
        // before the finger tap.
        AppController._isDialogue = true;
        Tap(change.gameObject);
        Assert.Equal("bg (0)", change.bg.GetComponent<SpriteRenderer>().sprite.name);
        AppController._isDialogue = false;
        Tap(fingerChange.gameObject);
        // With isBg left false, the finger sprite comes out as "bg 0", without the parentheses of
        // the backdrop names.
        Assert.Equal("bg 0", fingerChange.finger.GetComponent<SpriteRenderer>().sprite.name);

        GameObject[] items = new GameObject[4];
        Scene(() =>
        {
            MakeCircle circle = Make("Circle").AddComponent<MakeCircle>();
            for (int i = 0; i < 4; i++) items[i] = Make("item" + i, circle.transform);
            circle.colors = items;
            circle.radiusX = 2f;
            circle.radiusY = 1f;
        });
        Host.Frame();
        // For four items with radiusX 2 and radiusY 1, item i lands a quarter turn clockwise from
        // the one before, starting at the top: (0,1), (2,0), (0,-1), (-2,0). Item 2 is expected at
        // half scale in x and y.
        Assert.Equal(new Vector3(0, 1, 0), items[0].transform.localPosition);
        Assert.Equal(new Vector3(2, 0, 0), items[1].transform.localPosition);
        Assert.Equal(new Vector3(0, -1, 0), items[2].transform.localPosition);
        Assert.Equal(new Vector3(-2, 0, 0), items[3].transform.localPosition);
        Assert.Equal(new Vector3(0.5f, 0.5f, 1f), items[2].transform.localScale);
    }

    [Fact]
    public void AnimationEventHelpersDoTheirOneThing()
    {
        GameObject helpers = null, logo = null, fish = null, voice = null, shown = null, bg = null;
        Sprite[] faces = { Art("a"), Art("b") };
        Scene(() =>
        {
            helpers = Make("Helpers");
            helpers.AddComponent<Animator>();
            helpers.AddComponent<AudioSource>();
            helpers.AddComponent<ParticleSystem>();
            helpers.AddComponent<ParticleSystemRenderer>();
            helpers.AddComponent<SpriteRenderer>();
            helpers.AddComponent<book>().obj = shown = Make("Shown");
            helpers.AddComponent<book_next>();
            car c = helpers.AddComponent<car>();
            c.voloume = voice = Make("Voice");
            voice.AddComponent<AudioSource>();
            helpers.AddComponent<tower_next>();
            helpers.AddComponent<stars>();
            function1 f = helpers.AddComponent<function1>();
            (f.Logo, f.fish) = (logo = Make("Logo"), fish = Make("Fish"));
            // Logo and Fish start inactive so that LogoOn can be seen turning them on.
            logo.SetActive(false);
            fish.SetActive(false);
            helpers.AddComponent<ORandom>().sp = faces;
            SetParticleSortingLayer sorting = helpers.AddComponent<SetParticleSortingLayer>();
            (sorting.sortingLayerName, sorting.sortOrder) = ("Front", 3);
            bg = Make("Bg");
            bg.AddComponent<SpriteRenderer>();
            Make("Fade").AddComponent<bg_color>().bg = bg;
        });
        Host.Frame();
        // One frame is enough for book to hide its object, for the sorting layer and order to
        // reach the Renderer, and for bg_color to clear the backdrop's alpha.
        Assert.False(shown.activeSelf);
        Assert.Equal("Front", helpers.GetComponent<Renderer>().sortingLayerName);
        Assert.Equal(3, helpers.GetComponent<Renderer>().sortingOrder);
        Assert.Equal(0f, bg.GetComponent<SpriteRenderer>().color.a);

        // Each name reaches every script on helpers, and "inc" is sent twice. The later asserts
        // expect car.no at 2 and the other three counters at 1.
        foreach (string e in new[] { "show", "add", "inc", "inc", "plus", "sound", "car_sound", "LogoOn" }) helpers.SendMessage(e);
        GameObject.Find("Fade").SendMessage("add");
        // The 120 frames give the time-driven effects, such as the Fade alpha reaching 0.5 and the
        // random face, time to finish before they are read.
        Host.Frames(120);
        Animator animator = helpers.GetComponent<Animator>();
        Assert.True(shown.activeSelf && logo.activeSelf && fish.activeSelf);
        Assert.Equal((1, 2, 1, 1), (book.count, car.no, tower_next.count, stars.count));
        Assert.Equal(1, animator.GetInteger("no"));
        Assert.Equal(2, helpers.GetComponent<AudioSource>().playCount);
        Assert.True(voice.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0.5f, bg.GetComponent<SpriteRenderer>().color.a);
        Assert.Contains(helpers.GetComponent<SpriteRenderer>().sprite, faces);

        // These scripts join an object that is already live. A second "plus" raises the Animator's
        // "no" from 1 to 2, and next_anim counts that event once.
        helpers.AddComponent<next_anim>();
        helpers.AddComponent<book_active>().obj = logo;
        logo.SetActive(false);
        helpers.SendMessage("plus");
        helpers.SendMessage("show");
        Host.Frame();
        Assert.Equal(2, animator.GetInteger("no"));
        Assert.Equal(1, next_anim.count);
        Assert.True(logo.activeSelf);
        // SendMessage on the new component reaches every script on helpers, and the Animator is
        // expected to be disabled at once, with no frame between.
        helpers.AddComponent<disableAnim>().SendMessage("DisableMyANim");
        Assert.False(animator.enabled);
        animator.enabled = true;
        helpers.AddComponent<AnimatorOff>().OffAnimator();
        Assert.False(animator.enabled);
        // AnchorOff comes last because it switches off the helpers object itself.
        helpers.SendMessage("AnchorOff");
        Assert.False(helpers.activeSelf);
    }
}
