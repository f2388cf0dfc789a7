/*
 * Tests that touch input turns a 2x2 box-collider object about z. A two-finger twist turns it by
 * the twist angle times a fixed factor. A one-finger move on a wheel with a Rigidbody2D turns it
 * and also adds torque. Each test builds a scene with a main camera, feeds touches, then checks
 * the z Euler angle.
 */
using System;
using UnityEngine;
using Xunit;

public class TouchRotationTests : GameTest
{
    static Touch Moved(float x, float y, float dx, float dy) => new Touch { position = new Vector2(x, y), deltaPosition = new Vector2(dx, dy), phase = TouchPhase.Moved };
    /// <summary>
    /// Converts radians to degrees. For example, π/2 gives 90.
    /// </summary>
    static float Degrees(double radians) => (float)(radians * 180.0 / Math.PI);

    static GameObject Wheel()
    {
        GameObject g = Make("Wheel");
        g.AddComponent<BoxCollider2D>().size = new Vector2(2, 2);
        return g;
    }

    [Fact]
    public void TwoFingerTwistOnTheObjectTurnsIt()
    {
        GameObject dial = null;
        Scene(() => { Scenes.MainCamera(); dial = Wheel(); dial.AddComponent<ZController>(); });
        Touches(Moved(700, 360, 0, 10), Moved(580, 360, 0, -10));
        // The fingers are 120 apart in x and move 20 apart in y, so the twist is about 9.46
        // degrees before scaling.
        float expected = Degrees(Math.Atan2(20, 120)) * 2.6179938f;
        Assert.Equal(expected, dial.transform.eulerAngles.z, 3);

        // An equal twist farther right must leave the angle where the first twist put it, even
        // after an extra frame.
        Touches(Moved(1000, 360, 0, 10), Moved(880, 360, 0, -10));
        Host.Frame();
        Assert.Equal(expected, dial.transform.eulerAngles.z, 3);
    }

    [Fact]
    public void OneFingerMoveSpinsTheArmedWheelWithTorque()
    {
        GameObject wheel = null;
        Scene(() =>
        {
            Scenes.MainCamera();
            wheel = Wheel();
            wheel.AddComponent<Rigidbody2D>();
            wheel.AddComponent<CAMcONTROLLER>().wheel = wheel;
        });
        Touches(new Touch { position = new Vector2(700, 350), phase = TouchPhase.Began });
        Touches(Moved(700, 360, 0, 10));
        // This is the change in the touch's angle about the origin, from (700,350) to (700,360).
        // It is about -0.65 degrees.
        float raw = Degrees(Math.Atan2(350, 700) - Math.Atan2(360, 700));
        // The negative turn wraps, so eulerAngles reads it as 360 plus the scaled value.
        Assert.Equal(360f + raw * 31.415928f, wheel.transform.eulerAngles.z, 2);
        Assert.Equal(500f * raw, wheel.GetComponent<Rigidbody2D>().addedTorque, 2);

        // After the finger lifts, three more frames must not change the angle.
        Touches(new Touch { position = new Vector2(700, 360), phase = TouchPhase.Ended });
        Host.Frames(3);
        Assert.Equal(360f + raw * 31.415928f, wheel.transform.eulerAngles.z, 2);
    }
}
