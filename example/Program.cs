// Plays the engine's part. It builds the first three scenes as the scene files hold them, feeds
// taps frame by frame and prints what the game did.
using System;
using System.Linq;
using Firebase.Analytics;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Parenting comes before localPosition, so the position is relative to the parent when one is
    /// given and a world position otherwise.
    /// </summary>
    public static GameObject Make(string name, Transform parent = null, Vector3 position = default)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.parent = parent;
        g.transform.localPosition = position;
        return g;
    }

    /// <summary>
    /// The collider is centred and spans width by height: Play at (0, -1) with the default 2 by 1
    /// answers points with x from -1 to 1 and y from -1.5 to -0.5.
    /// </summary>
    public static GameObject Button(string name, Vector3 position, float width = 2f, float height = 1f)
    {
        GameObject g = Make(name, null, position);
        g.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        g.AddComponent<SpriteRenderer>();
        return g;
    }

    public static Camera MainCamera()
    {
        // The tag makes this camera Camera.main, which Tap and the pointer-to-world conversion
        // need; orthographic size 3.6 gives a view 7.2 units tall, and 12.8 wide on a 16:9 screen.
        GameObject g = Make("Main Camera", null, new Vector3(0, 0, -10));
        g.tag = "MainCamera";
        Camera cam = g.AddComponent<Camera>();
        cam.orthographicSize = 3.6f;
        return cam;
    }

    public static Sprite Art(string name, int size = 8)
    {
        var tex = new Texture2D(size, size) { name = name };
        Sprite s = Sprite.Create(tex, new Rect(0, 0, size, size), new Vector2(0.5f, 0.5f), 100f);
        s.name = name;
        return s;
    }

    /// <summary>Build index 0: the splash.</summary>
    public static void Splash()
    {
        MainCamera();
        // This size and centring fill that whole 16:9 view, so a tap anywhere on screen lands on
        // the splash.
        GameObject splash = Button("Splash", Vector3.zero, 12.8f, 7.2f);
        splash.AddComponent<Splash>();
        splash.AddComponent<LogEvent>();
    }

    /// <summary>Build index 1: the main menu.</summary>
    public static void MainMenu()
    {
        MainCamera();
        GameObject play = Button("Play", new Vector3(0, -1, 0));
        Play p = play.AddComponent<Play>();
        p.nextLevel = 2;
        p.myColor = Color.black;
        // Starts inactive; Main checks between press and release whether it became active.
        p.pressButton = Make("pressButton", play.transform);
        p.pressButton.SetActive(false);
        GameObject music = Button("Music", new Vector3(5, 3, 0), 1, 1);
        music.AddComponent<AudioSource>();
        Music m = music.AddComponent<Music>();
        m.button = Make("off", music.transform);
        Button("MoreGames", new Vector3(-5, 3, 0), 1, 1).AddComponent<MoreGames>();
    }

    /// <summary>Build index 2: the nail salon, a hand of five fingers with NailChange's layers.</summary>
    public static NailChange Salon(bool coloring = false)
    {
        MainCamera();
        GameObject design = Button("DesignButton", new Vector3(5, -3, 0), 1, 1);
        design.AddComponent<AudioSource>();
        NailChange nc = design.AddComponent<NailChange>();
        nc.coloring = coloring;
        // Five sprites per design, named by design and layer, so Layers(1)[3] is named
        // design1_layer3; only design 0 goes on the fingers.
        Sprite[] Layers(int d) => Enumerable.Range(0, 5).Select(i => Art("design" + d + "_layer" + i)).ToArray();
        nc.Nail0 = Layers(0); nc.Nail1 = Layers(1); nc.Nail2 = Layers(2); nc.Nail3 = Layers(3); nc.Nail4 = Layers(4);
        nc.bg = new[] { Art("bg0"), Art("bg1"), Art("bg2") };
        nc.nailbg = Make("NailBg");
        nc.nailbg.AddComponent<SpriteRenderer>().sprite = nc.bg[0];
        GameObject hand = Make("Hand");
        GameObject Finger(string name, float x)
        {
            GameObject f = Make(name, hand.transform, new Vector3(x, 1, 0));
            // Children are made in a fixed order that Report reads by index. Math.Min caps the
            // sprite index at 4, so layer4 and layer5 both start with design0_layer4; layer5 also
            // gets maskapplying and layer6 only an Image.
            for (int i = 0; i < 7; i++)
            {
                GameObject layer = Make("layer" + i, f.transform);
                if (i < 6) layer.AddComponent<SpriteRenderer>().sprite = nc.Nail0[Math.Min(i, 4)];
                if (i == 5) layer.AddComponent<maskapplying>();
                if (i == 6) layer.AddComponent<Image>();
            }
            return f;
        }
        nc.thumb = Finger("thumb", -3); nc.first = Finger("first", -1.5f); nc.midle = Finger("midle", 0);
        nc.third = Finger("third", 1.5f); nc.little = Finger("little", 3);
        GameObject Mask(string name) { GameObject g = Make(name); g.AddComponent<Image>(); return g; }
        nc.texturemaske1 = Mask("texturemask1"); nc.texturemask2 = Mask("texturemask2"); nc.texturemaske3 = Mask("texturemask3");
        nc.texturemask4 = Mask("texturemask4"); nc.texturemaske5 = Mask("texturemask5"); nc.texturemask6 = Mask("texturemask6");
        nc.mainMask = Make("mainMask");
        nc.mainMask.AddComponent<RectTransform>();
        return nc;
    }

    /// <summary>
    /// Keys are build indices for Host.LoadScene; the lambda lets Salon run with coloring left
    /// false.
    /// </summary>
    public static void RegisterAll()
    {
        Host.RegisterScene(0, "Splash", Splash);
        Host.RegisterScene(1, "MainMenu", MainMenu);
        Host.RegisterScene(2, "NailSalon", () => Salon());
    }

    /// <summary>A press and a release at a world point, one frame each.</summary>
    public static void Tap(Vector3 world)
    {
        // Needs Camera.main. With a 720-pixel-high screen and the camera at the origin, world y -1
        // becomes screen y -1 / 0.01 + 360 = 260. Press and release get a frame each.
        Vector3 screen = Camera.main.WorldToScreenPoint(world);
        Host.SetMouse(screen, down: true);
        Host.Frame();
        Host.SetMouse(screen, up: true);
        Host.Frame();
    }
}

public static class Program
{
    /// <summary>
    /// The finger and backdrop lines appear only in the salon, where DesignButton exists.
    /// </summary>
    static void Report(string step)
    {
        Console.WriteLine($"== {step}");
        Console.WriteLine($"   scene: {SceneManager.GetActiveScene().name}");
        Console.WriteLine($"   analytics: {string.Join(", ", FirebaseAnalytics.Logged)}");
        Console.WriteLine($"   music: {(AppController.isMusic ? "on" : "off")}");
        GameObject design = GameObject.Find("DesignButton");
        if (design != null)
        {
            NailChange nc = design.GetComponent<NailChange>();
            foreach (GameObject f in new[] { nc.thumb, nc.first, nc.midle, nc.third, nc.little })
                Console.WriteLine($"   {f.name}: {string.Join(" ", Enumerable.Range(0, 5).Select(i => f.transform.GetChild(i).GetComponent<SpriteRenderer>().sprite.name))}");
            Console.WriteLine($"   backdrop: {nc.nailbg.GetComponent<SpriteRenderer>().sprite.name}");
        }
    }

    public static void Main()
    {
        Host.Reset();
        Scenes.RegisterAll();
        Host.LoadScene(0);
        Host.Frame();
        Report("splash shown");

        Scenes.Tap(Vector3.zero);
        Report("tap on the splash");

        // Press and release are done by hand instead of through Tap so the pressButton check can
        // run between the two frames.
        Vector3 play = GameObject.Find("Play").transform.position;
        Host.SetMouse(Camera.main.WorldToScreenPoint(play), down: true);
        Host.Frame();
        // GameObject.Find only finds active objects, so shown means the press activated the
        // pressButton child.
        Console.WriteLine($"   press on Play: pressButton {(GameObject.Find("pressButton") != null ? "shown" : "hidden")}");
        Host.SetMouse(Camera.main.WorldToScreenPoint(play), up: true);
        Host.Frame();
        // The extra frames give the level change time to finish; AutoFade destroys its object once
        // its fade-in ends, which the check below reports.
        Host.Frames(150);
        Report("release on Play, then the fade");
        Console.WriteLine($"   fade object: {(GameObject.Find("AutoFade") != null ? "still there" : "gone")}");

        // Find gives null if the salon did not load, and reading transform would then throw.
        Vector3 button = GameObject.Find("DesignButton").transform.position;
        Scenes.Tap(button);
        Report("first tap on the design button");
        Scenes.Tap(button);
        Report("second tap on the design button");
    }
}
