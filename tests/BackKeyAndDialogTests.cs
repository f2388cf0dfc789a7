/*
 * Tests the Escape key and the dialog scripts. On the home screen (nextLevel 0), Back opens the
 * rating dialog until the RateUs preference is 1 and then opens the quit dialog. Elsewhere, Back
 * loads the next level after showing AdMob, a cached Chartboost interstitial or no ad. Dialogs are
 * inactive objects with an Animator, so each test reads activeSelf, the recorded triggers, the
 * static dialog flags and the active scene name.
 */
using ChartboostSDK;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class BackKeyAndDialogTests : GameTest
{
    /// <summary>
    /// Escape is released before it is pressed, so that each call gives the following frame a new
    /// press.
    /// </summary>
    static void Back() { Host.KeyUp(KeyCode.Escape); Host.KeyDown(KeyCode.Escape); Host.Frame(); }

    static GameObject Dialog(string name)
    {
        GameObject d = Make(name);
        d.AddComponent<Animator>();
        d.SetActive(false);
        return d;
    }

    static GoogleMobileAdsDemoScript AdMob() => Make("AdMob").AddComponent<GoogleMobileAdsDemoScript>();

    [Fact]
    public void BackOnHomeAsksForARatingThenToQuitAndTheDialogsClose()
    {
        GameObject rate = null, quit = null;
        Scene(() =>
        {
            // The aspect starts at 1, so the later check for 16/9 shows that a script set it.
            Scenes.MainCamera().aspect = 1f;
            EscapeScript esc = Make("Escape").AddComponent<EscapeScript>();
            esc.nextLevel = 0;
            esc.rateUs = rate = Dialog("RateUs");
            esc.quitDialog = quit = Dialog("Quit");
            Button("Cancel", new Vector3(-2, 0, 0), 1, 1).AddComponent<CancelDialog>().parent = rate;
            CancelDialog yes = Button("QuitYes", new Vector3(2, 0, 0), 1, 1).AddComponent<CancelDialog>();
            yes.parent = quit;
            yes.isQuit = true;
        });
        Host.Frame();
        Assert.Equal(16 / 9f, Camera.main.aspect);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);

        // First Back opens RateUs and sets isRatus. Second Back fires its "on" trigger and clears
        // the flag. Third Back and then Cancel add a second trigger and neither leave the flag set
        // nor ask to quit.
        Back();
        Assert.True(rate.activeSelf && EscapeScript.isRatus);
        Back();
        Assert.Equal(new[] { "on" }, rate.GetComponent<Animator>().triggers);
        Assert.False(EscapeScript.isRatus);
        Back();
        Tap(new Vector3(-2, 0, 0));
        Assert.Equal(2, rate.GetComponent<Animator>().triggers.Count);
        Assert.False(EscapeScript.isRatus || Host.QuitRequested);

        // Once RateUs is 1, Back opens Quit instead, and QuitYes fires its trigger and asks to
        // quit. SoundPoll is expected to have played twice by then.
        PlayerPrefs.SetInt("RateUs", 1);
        Back();
        Assert.True(quit.activeSelf && EscapeScript.isRatus);
        Tap(new Vector3(2, 0, 0));
        Assert.Equal(new[] { "on" }, quit.GetComponent<Animator>().triggers);
        Assert.True(Host.QuitRequested);
        Assert.Equal(2, GameObject.Find("SoundPoll").GetComponent<AudioSource>().playCount);
    }

    [Fact]
    public void DialogFlagFollowsItsObjectAndItsButtonsClose()
    {
        GameObject dialog = null, inner = null;
        Scene(() =>
        {
            Scenes.MainCamera();
            dialog = Make("Dialog");
            dialog.AddComponent<Animator>();
            inner = Make("Inner", dialog.transform);
            inner.AddComponent<DialogCancel1>().parent = dialog;
            Button("No", new Vector3(-2, 0, 0)).AddComponent<QuitDialogCancel>().parent = dialog;
            Button("Exit", new Vector3(2, 0, 0)).AddComponent<GameQuit>();
        });
        // This is checked before any frame, so the flag is expected to be set when the scene's
        // scripts wake, not in Start or Update.
        Assert.True(AppController._isDialogue);
        EscapeScript.isRatus = true;
        Tap(new Vector3(-2, 0, 0));
        Assert.Equal(new[] { "on" }, dialog.GetComponent<Animator>().triggers);
        Assert.False(EscapeScript.isRatus);

        // Deactivating the inner object is expected to clear the flag and leave the parent dialog
        // inactive, and a later No tap adds no trigger.
        inner.SetActive(false);
        Assert.False(AppController._isDialogue);
        Assert.False(dialog.activeSelf);
        Tap(new Vector3(-2, 0, 0));
        Assert.Single(dialog.GetComponent<Animator>().triggers);
        Tap(new Vector3(2, 0, 0));
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void BackElsewhereShowsTheCachedAdOrTheFallbackThenLoads()
    {
        GoogleMobileAdsDemoScript admob = null;
        EscapeScript esc = null;
        Host.RegisterScene(1, "MainMenu", () => Scenes.MainCamera());
        Scene(() =>
        {
            Scenes.MainCamera();
            admob = AdMob();
            esc = Make("Escape").AddComponent<EscapeScript>();
            esc.nextLevel = 1;
        });
        // The flag is changed after the build but before the first frame, so Back stays in the
        // Test scene.
        esc.isBackAllow = false;
        Host.Frame();
        Back();
        Assert.Equal("Test", SceneManager.GetActiveScene().name);

        esc.isBackAllow = true;
        // Now Back loads MainMenu, AdMob shows once and Chartboost caches the MainMenu location.
        Back();
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.Equal(1, admob.shown);
        Assert.True(Chartboost.hasInterstitial(CBLocation.MainMenu));

        // After reloading the test scene, Back shows the MainMenu interstitial cached on the
        // previous visit, and AdMob shows nothing.
        Host.LoadScene(0);
        Host.Frame();
        Back();
        Assert.Equal(new[] { CBLocation.MainMenu }, Chartboost.Shown);
        Assert.Equal(0, admob.shown);

        Host.LoadScene(0);
        // With notAd set, Back still loads MainMenu but shows nothing new. The MainMenu cache used
        // up earlier is not refilled.
        GameObject.Find("Escape").GetComponent<EscapeScript>().notAd = true;
        Host.Frame();
        Back();
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.Single(Chartboost.Shown);
        Assert.False(Chartboost.hasInterstitial(CBLocation.MainMenu));
    }

    [Fact]
    public void SelectionScreenGoesHomeOnlyWithEveryPanelClosed()
    {
        GameObject zoom = null;
        Host.RegisterScene(1, "MainMenu", () => Scenes.MainCamera());
        Scene(() =>
        {
            Scenes.MainCamera();
            AdMob();
            SelectionToHome home = Button("Home", new Vector3(-5, 3, 0)).AddComponent<SelectionToHome>();
            home.nailZoom = zoom = Make("NailZoom");
            home.IntegrateWorkBriririo = Make("Integrate");
            home.textureCanvas = Make("TextureCanvas");
            home.StickersObj = Make("Stickers");
            home.stonesObj = Make("Stones");
            foreach (GameObject panel in new[] { home.IntegrateWorkBriririo, home.textureCanvas, home.StickersObj, home.stonesObj }) panel.SetActive(false);
            Button("Close", new Vector3(5, 3, 0)).AddComponent<NayaHomeKaRola>().fingerZoomedNailPolish = zoom;
        });
        Host.Frame();
        // With NailZoom active, Back stays put. After Close hides it, Back goes home without a
        // Chartboost show.
        Back();
        Assert.Equal("Test", SceneManager.GetActiveScene().name);
        Tap(new Vector3(5, 3, 0));
        Assert.False(zoom.activeSelf);
        Back();
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.Empty(Chartboost.Shown);

        Host.LoadScene(0);
        // Pressing Home loads MainMenu directly and caches the MainMenu interstitial.
        Press(new Vector3(-5, 3, 0));
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.True(Chartboost.hasInterstitial(CBLocation.MainMenu));

        // SelectioToHomeEscape's Back shows the interstitial cached by the previous step and then
        // goes home.
        Scene(() => { Scenes.MainCamera(); Make("Back").AddComponent<SelectioToHomeEscape>(); });
        Back();
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.Equal(new[] { CBLocation.MainMenu }, Chartboost.Shown);
    }
}
