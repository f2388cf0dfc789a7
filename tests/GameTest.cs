/*
 * Base class for the game tests. xUnit makes a new test-class instance per test, so its
 * constructor runs before every test and puts the host world and the game's static flags, counters
 * and lists back to their starting values. Its helpers build and load a scene and drive input one
 * frame at a time. Mouse presses, taps and touches are given in world coordinates and turned into
 * screen points through the main camera.
 */
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a reset world (the stand-in's Host.Reset) and from the game's statics
/// as a fresh start of the game has them.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Host.Reset();
        AppController.isMusic = true; AppController.isSound = true;
        AppController._isDialogue = false; AppController.isDialogue = false;
        AppController.isMatching = false; AppController.isReadyToPaint = true; AppController.isRemover = false;
        AppController.paintColorSelected = 0; AppController.previousFinger = -1;
        AppController.myTexturename = -1; AppController.myTextureColorNum = -1; AppController.curentHand = null;
        EscapeScript.isRatus = false; SoundInit.AudioBegin = false;
        nailanimBack.f1 = nailanimBack.f2 = nailanimBack.f3 = nailanimBack.f4 = nailanimBack.f5 = false;
        newColoring.matchingDone = false; selectNailPolish.myColorMatched = false; remover.imtabbed = false;
        newPinchZoom.isStone = newPinchZoom.issticker = newPinchZoom.isStickerMatched = newPinchZoom.isStoneMatched = false;
        stickersonScroller.countCloans = 0; clickNail.fingCount = 0; ClickCamera.count = 0; completionAnim.counter = 0;
        textureChange.matchingDone = textureChange.istextureMatch = false;
        car.no = 0; tower_next.count = 0; stars.count = 0; next_anim.count = 0; book.count = 0;
        PivotControl.myDefaultColor = false;
        nextBtnStone.c1 = nextBtnStone.c2 = nextBtnStone.c3 = nextBtnStone.c4 = nextBtnStone.c5 = false;
        // New empty lists, not cleared ones, so no list object carries over from an earlier test.
        stickersonScroller.stonesPrefabs = new System.Collections.Generic.List<GameObject>();
        stickersonScroller.stonesPrefabs1 = new System.Collections.Generic.List<GameObject>();
        stickersonScroller.stonesPrefabs2 = new System.Collections.Generic.List<GameObject>();
        stickersonScroller.stonesPrefabs3 = new System.Collections.Generic.List<GameObject>();
        stickersonScroller.stonesPrefabs4 = new System.Collections.Generic.List<GameObject>();
    }

    /// <summary>Registers the scene as build index 0 and loads it, as the engine loads a scene file.</summary>
    protected static void Scene(Action build, string name = "Test")
    {
        Host.RegisterScene(0, name, build);
        Host.LoadScene(0);
    }

    protected static GameObject Make(string name, Transform parent = null, Vector3 position = default) => Scenes.Make(name, parent, position);
    protected static GameObject Button(string name, Vector3 position, float width = 1f, float height = 1f) => Scenes.Button(name, position, width, height);
    protected static Vector3 ScreenOf(Vector3 world) => Camera.main.WorldToScreenPoint(world);

    protected static void Press(Vector3 world) { Host.SetMouse(ScreenOf(world), down: true); Host.Frame(); }
    protected static void Release(Vector3 world) { Host.SetMouse(ScreenOf(world), up: true); Host.Frame(); }
    protected static void Tap(Vector3 world) => Scenes.Tap(world);
    protected static void Tap(GameObject g) => Scenes.Tap(g.transform.position);

    /// <summary>
    /// deltaPosition is the screen-space step of the move. For a point at world x 0.2 moved by
    /// (0.2, 0, 0), it is the screen point of x 0.2 minus that of x 0, so the delta follows the
    /// camera's scale.
    /// </summary>
    protected static Touch TouchAt(Vector3 world, TouchPhase phase, Vector3 moved = default) =>
        new Touch { position = ScreenOf(world), deltaPosition = (Vector2)(ScreenOf(world) - ScreenOf(world - moved)), phase = phase };

    /// <summary>One frame with these touches.</summary>
    protected static void Touches(params Touch[] touches) { Host.SetTouches(touches); Host.Frame(); }

    /// <summary>A finger put down, moved through the points and lifted, one frame a point.</summary>
    protected static void Drag(params Vector3[] points)
    {
        // Needs at least one point. n points give n + 1 frames: Began on the first point, Moved on
        // each later point with its step from the one before, then Ended on the last point again.
        // A single point sends only Began and Ended.
        Touches(TouchAt(points[0], TouchPhase.Began));
        for (int i = 1; i < points.Length; i++) Touches(TouchAt(points[i], TouchPhase.Moved, points[i] - points[i - 1]));
        Touches(TouchAt(points[points.Length - 1], TouchPhase.Ended));
    }

    protected static Sprite Art(string name, int size = 8) => Scenes.Art(name, size);
}
