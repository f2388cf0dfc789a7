using Firebase.Analytics;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartAndMenusTests : GameTest
{
    [Fact]
    public void SplashThenPlayFadesIntoTheSalon()
    {
        Scenes.RegisterAll();
        Host.LoadScene(0);
        Host.Frame();
        Assert.Equal(new[] { "Splash" }, FirebaseAnalytics.Logged);

        Tap(Vector3.zero);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);

        GameObject play = GameObject.Find("Play");
        Press(play.transform.position);
        Assert.True(GameObject.Find("pressButton") != null);
        Assert.True(GameObject.Find("SoundPoll").GetComponent<AudioSource>().isPlaying);

        Release(play.transform.position);
        Assert.Null(GameObject.Find("pressButton"));
        Host.Frames(50);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.NotNull(GameObject.Find("AutoFade"));
        var fade = Assert.Single(GUI.drawn);
        Assert.Same(Texture2D.whiteTexture, fade.texture);
        Assert.Equal((0f, 0f, 1280f, 720f), (fade.position.x, fade.position.y, fade.position.width, fade.position.height));
        Assert.Equal((0f, 0f, 0f), (fade.color.r, fade.color.g, fade.color.b));
        Assert.InRange(fade.color.a, 0.01f, 0.99f);
        Host.Frames(15);
        Assert.Equal("NailSalon", SceneManager.GetActiveScene().name);
        Host.Frames(70);
        Assert.Null(GameObject.Find("AutoFade"));
        Assert.Empty(GUI.drawn);
    }

    [Fact]
    public void PlayIgnoresATapBesideItAndAnyTapWhileTheRateDialogIsUp()
    {
        Scenes.RegisterAll();
        Host.LoadScene(1);
        Vector3 play = GameObject.Find("Play").transform.position;
        Tap(play + new Vector3(1.5f, 0, 0));
        EscapeScript.isRatus = true;
        Tap(play);
        Host.Frames(150);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Assert.Null(GameObject.Find("AutoFade"));
        Assert.Null(GameObject.Find("SoundPoll"));
    }

    [Fact]
    public void OtherStartButtonsLoadTheirSceneOrOpenTheStore()
    {
        Host.RegisterScene(1, "MainMenu", () => Scenes.MainCamera());
        Host.RegisterScene(2, "NailSalon", () => Scenes.MainCamera());
        Scene(() =>
        {
            Scenes.MainCamera();
            Button("NewPlay", new Vector3(-3, 0, 0)).AddComponent<NewPlay>();
            Button("MoreGames", new Vector3(3, 0, 0)).AddComponent<MoreGames>();
        });
        Tap(new Vector3(3, 0, 0));
        Assert.Equal("market://search?q=pub:Sample+Publisher", Host.OpenedURL);

        Tap(new Vector3(-3, 0, 0));
        Host.Frames(25);
        Assert.Equal("Test", SceneManager.GetActiveScene().name);
        Host.Frames(10);
        Assert.Equal("NailSalon", SceneManager.GetActiveScene().name);

        Scene(() => { Scenes.MainCamera(); Button("SplashToMain", Vector3.zero).AddComponent<SplashToMain>(); });
        Press(Vector3.zero);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void FirstMusicObjectSurvivesLoadsUntilAudioDropsIt()
    {
        Host.RegisterScene(1, "Menu", () =>
        {
            Scenes.MainCamera();
            Make("GamePlayM").AddComponent<SoundInit>();
            Make("Rez").AddComponent<multiRez>();
        });
        Host.RegisterScene(2, "Game", () => { Scenes.MainCamera(); Make("Audio").AddComponent<Audio>(); });
        Host.RegisterScene(3, "Other", () => { Scenes.MainCamera(); Make("OtherMusic").AddComponent<SoundInit>(); });
        Host.LoadScene(1);
        AudioSource playing = GameObject.Find("GamePlayM").GetComponent<AudioSource>();
        Assert.True(playing.isPlaying && playing.loop);
        Assert.Equal(0.8f, playing.volume);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);

        Host.LoadScene(3);
        Assert.Same(playing, GameObject.Find("GamePlayM").GetComponent<AudioSource>());
        Assert.Null(GameObject.Find("OtherMusic").GetComponent<AudioSource>());

        Host.LoadScene(2);
        Host.Frame();
        Assert.Null(GameObject.Find("GamePlayM"));
        Assert.False(SoundInit.AudioBegin);

        AppController.isMusic = false;
        Host.LoadScene(3);
        Assert.Null(GameObject.Find("OtherMusic").GetComponent<AudioSource>());
    }
}
