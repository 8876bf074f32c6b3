/*
 * Exercises PlanetOrbit camera control, AutoScaleTk2dSprite, UIButton click dispatch and xLua
 * bindings for DOTween option types and NGUI helpers. The orbit tests build a fresh rig through
 * MakeOrbit. They feed input through Input axes, LeanTouch.Fingers, UICamera.isOverUI and
 * SendMessage, then advance time with FrameDriver.Step. Afterwards they read zoomDistance, camRot,
 * the camera's local z and the root's rotation. Fingers, the over-UI flag, the screen resolution
 * and NGUIDebug settings are all static, so tests clear or restore them, often in finally blocks,
 * to keep one test's input out of the next.
 */
using DG.Tweening;
using DG.Tweening.Plugins.Options;
using Lean.Touch;
using UnityEngine;
using XLua;
using Xunit;

public class UiTests
{
    // An orbit root at the origin with the camera as child 0 and a UIEventTrigger beside
    // PlanetOrbit, spinning a planet; one frame runs Start.
    static PlanetOrbit MakeOrbit(float zoomDistance = 12)
    {
        FrameDriver.Reset();
        // Fingers left in the static list by another test would change how the first Step reads
        // input.
        LeanTouch.Fingers.Clear();
        var root = new GameObject("root");
        new GameObject("camera").transform.SetParent(root.transform);
        root.AddComponent<UIEventTrigger>();
        var orbit = root.AddComponent<PlanetOrbit>();
        orbit.zoomDistance = zoomDistance;
        orbit.planetRoot = new GameObject("planet").transform;
        // This first step runs Start, which picks up cameraTrans and places the camera, and it
        // already spins the planet for 0.1 s.
        FrameDriver.Step(0.1f);
        return orbit;
    }

    static float CameraZ(PlanetOrbit orbit)
    {
        // The camera lies on the root's local z axis, so its z is minus the distance it has
        // reached.
        return orbit.transform.GetChild(0).localPosition.z;
    }

    static void Drag(PlanetOrbit orbit, float mouseX, float mouseY)
    {
        // The axes are set only around the two messages and zeroed afterwards, so later frames see
        // no mouse motion; OnPress goes first and sets isDrag before OnDrag reads the axes.
        Input.SetAxis("Mouse X", mouseX);
        Input.SetAxis("Mouse Y", mouseY);
        orbit.gameObject.SendMessage("OnPress", true);
        orbit.gameObject.SendMessage("OnDrag", new Vector2(mouseX, mouseY));
        Input.SetAxis("Mouse X", 0);
        Input.SetAxis("Mouse Y", 0);
    }

    [Theory]
    [InlineData(12, -12)]
    [InlineData(20, -15)]
    [InlineData(4, -10)]
    public void StartPlacesTheCameraAtTheClampedZoomDistance(float zoomDistance, float expectedZ)
    {
        // The distance is clamped to 10..15: 12 stays, 20 becomes 15 and 4 becomes 10, and the
        // camera z is minus that.
        var orbit = MakeOrbit(zoomDistance);
        Assert.Same(orbit.transform.GetChild(0), orbit.cameraTrans);
        Assert.Equal(expectedZ, CameraZ(orbit), 4);
    }

    [Theory]
    [InlineData(0.1, 11.5)]
    [InlineData(1, 10)]
    [InlineData(-1, 15)]
    public void WheelStepZoomsWithinBoundsOverZoomTime(float wheel, float expectedDistance)
    {
        var orbit = MakeOrbit();
        // Each wheel unit pulls the target distance in by 5 before clamping: 0.1 gives 12 - 0.5 =
        // 11.5, 1 gives 7 and clamps to 10, and -1 gives 17 and clamps to 15.
        Input.SetAxis("Mouse ScrollWheel", wheel);
        FrameDriver.Step(0.1f);
        Input.SetAxis("Mouse ScrollWheel", 0);
        Assert.Equal(expectedDistance, orbit.zoomDistance, 4);
        // Half of zoomTime (2 s) with the OutQuad ease covers three quarters of the way.
        FrameDriver.Step(1f);
        // For wheel 1 the target is 10, so after 1 s the camera is at -(12 - 2 * 0.75) = -10.5; by
        // 2.5 s it has arrived.
        Assert.Equal(-(12 + (expectedDistance - 12) * 0.75f), CameraZ(orbit), 3);
        FrameDriver.Step(1.5f);
        Assert.Equal(-expectedDistance, CameraZ(orbit), 4);
    }

    [Theory]
    [InlineData(false, 10)]
    [InlineData(true, 12)]
    public void TwoFingersSpreadingZoomInUnlessOverUI(bool overUI, float expectedDistance)
    {
        var orbit = MakeOrbit();
        // 100 apart last frame, 400 apart now: the distance would be quartered, clamped to 10.
        LeanTouch.Fingers.Add(new LeanFinger { LastScreenPosition = new Vector2(100, 0), ScreenPosition = new Vector2(0, 0) });
        LeanTouch.Fingers.Add(new LeanFinger { LastScreenPosition = new Vector2(200, 0), ScreenPosition = new Vector2(400, 0) });
        // With the pointer over UI the pinch is ignored and the distance stays 12.
        UICamera.isOverUI = overUI;
        try
        {
            FrameDriver.Step(0.1f);
        }
        finally
        {
            // Both the flag and the finger list are static, so they are restored even if the step
            // throws.
            UICamera.isOverUI = false;
            LeanTouch.Fingers.Clear();
        }
        Assert.Equal(expectedDistance, orbit.zoomDistance, 4);
    }

    [Fact]
    public void OneFingerDragTurnsCamRotAndTheRootEasesTowardIt()
    {
        var orbit = MakeOrbit();
        // Exactly one finger is the count that lets a drag rotate; zero and two are checked in the
        // next test.
        LeanTouch.Fingers.Add(new LeanFinger());
        // Mouse X 1 turns the yaw by 30 * 12 * 0.02; Mouse Y -50 would pitch by 120, clamped to 80.
        Drag(orbit, 1, -50);
        Assert.True(orbit.isDrag);
        Assert.Equal(80, orbit.camRot.x, 3);
        Assert.Equal(7.2f, orbit.camRot.y, 3);
        var aim = Quaternion.Euler(orbit.camRot);
        float before = Quaternion.Angle(orbit.transform.rotation, aim);
        // camSmooth 2 over 0.1 s closes a fifth of the angle.
        FrameDriver.Step(0.1f);
        Assert.Equal(before * 0.8f, Quaternion.Angle(orbit.transform.rotation, aim), 1);
    }

    [Theory]
    [InlineData(2, false, true)]
    [InlineData(0, false, true)]
    [InlineData(1, true, true)]
    [InlineData(1, false, false)]
    public void DragDoesNotTurnWithOtherFingerCountsLockedOrRotationOff(int fingers, bool lockControl, bool canRotateCam)
    {
        var orbit = MakeOrbit();
        // Zero or two fingers, a locked control, or canRotateCam off each leave camRot at its
        // starting zero.
        for (int i = 0; i < fingers; i++)
        {
            LeanTouch.Fingers.Add(new LeanFinger { Index = i });
        }
        orbit.lockControl = lockControl;
        orbit.canRotateCam = canRotateCam;
        Drag(orbit, 1, -1);
        Assert.Equal(Vector3.zero, orbit.camRot);
    }

    [Fact]
    public void LockBlocksWheelAndLookAtAndZoom()
    {
        // While locked, neither the wheel nor LookAtAndZoom changes the zoom, the camera or
        // camRot, and onFinish is never invoked.
        var orbit = MakeOrbit();
        orbit.lockControl = true;
        Input.SetAxis("Mouse ScrollWheel", 1);
        FrameDriver.Step(0.1f);
        Input.SetAxis("Mouse ScrollWheel", 0);
        var target = new GameObject("target").transform;
        target.position = new Vector3(0, 0, 10);
        bool finished = false;
        orbit.LookAtAndZoom(target, 10, 0, () => finished = true);
        FrameDriver.Step(3f);
        Assert.Equal(12, orbit.zoomDistance);
        Assert.Equal(-12, CameraZ(orbit), 4);
        Assert.Equal(Vector3.zero, orbit.camRot);
        Assert.False(finished);
    }

    [Fact]
    public void LookAtTurnsTheRootAwayFromTheTargetAndCallsOnFinish()
    {
        var orbit = MakeOrbit();
        var target = new GameObject("target").transform;
        // A target on +z from the origin turns the root to yaw 180, facing away from it.
        target.position = new Vector3(0, 0, 10);
        int first = 0, second = 0;
        orbit.LookAt(target, 1, () => first++);
        FrameDriver.Step(0.5f);
        // While a look tween runs, user rotation and the planet spin are both switched off.
        Assert.False(orbit.canRotateCam);
        Assert.False(orbit.planetRotate);
        // A second look kills the first tween, whose onFinish never runs.
        orbit.LookAt(target, 1, () => second++);
        FrameDriver.Step(0.5f);
        Assert.Equal(0, second);
        // The second tween began at 0.5 s and lasts 1 s, so it ends 1.1 s after its start, calls
        // only its own onFinish and turns canRotateCam back on.
        FrameDriver.Step(0.6f);
        Assert.Equal(0, first);
        Assert.Equal(1, second);
        Assert.True(orbit.canRotateCam);
        Assert.True(Quaternion.Angle(orbit.transform.rotation, Quaternion.Euler(0, 180, 0)) < 0.01f);

        // With duration 0 it turns at once; a target below gives a negative pitch.
        target.position = new Vector3(0, -10, 10);
        // With zero duration the turn and the callback happen inside the call itself, before any
        // Step.
        orbit.LookAt(target, 0, () => first++);
        Assert.Equal(1, first);
        // The target is 10 below and 10 ahead, so the pitch is -atan(10 / 10) = -45 degrees.
        Assert.Equal(-45, orbit.camRot.x, 3);
        Assert.Equal(180, orbit.camRot.y, 3);
        Assert.True(Quaternion.Angle(orbit.transform.rotation, Quaternion.Euler(-45, 180, 0)) < 0.01f);
    }

    [Fact]
    public void PlanetSpinsUpToMaxSpeedAndSlowsToZeroWhilePressed()
    {
        var orbit = MakeOrbit();
        for (int i = 0; i < 3; i++)
        {
            // Speed rises by 1 per second up to a maximum of 3.
            FrameDriver.Step(1f);
        }
        Assert.Equal(3, orbit.planetSpeed);
        // 0.1 s at 1.1, then 1 s each at 2.1, 3 and 3 degrees per second.
        Assert.Equal(8.21f, orbit.planetRoot.eulerAngles.y, 2);
        // A press slows the spin by 1 per second and stops at 0 instead of going negative: 3
        // becomes 2 after 1 s and 0 after 2 more.
        orbit.gameObject.SendMessage("OnPress", true);
        FrameDriver.Step(1f);
        Assert.Equal(2, orbit.planetSpeed, 4);
        FrameDriver.Step(2f);
        Assert.Equal(0, orbit.planetSpeed);
        orbit.gameObject.SendMessage("OnPress", false);
        Assert.False(orbit.isDrag);
    }

    [Theory]
    [InlineData(400, 40)]
    [InlineData(-400, -20)]
    [InlineData(100, 80)]
    [InlineData(30, 30)]
    public void ClampAngleWrapsOneTurnThenClamps(float angle, float expected)
    {
        // One full turn is removed before clamping to -20..80: 400 becomes 40, -400 becomes -40
        // and clamps to -20, and 100 clamps to 80.
        Assert.Equal(expected, PlanetOrbit.ClampAngle(angle, -20, 80));
    }

    [Fact]
    public void AutoScaleFollowsTheScreenAspectWhileEnabled()
    {
        FrameDriver.Reset();
        // Only x is scaled, by the screen aspect over the 640 by 1136 reference: 0.462 / 0.563 is
        // about 0.82 here.
        Screen.SetResolution(1125, 2436, true);
        var go = new GameObject("background");
        var sprite = go.AddComponent<tk2dSprite>();
        var autoScale = go.AddComponent<AutoScaleTk2dSprite>();
        autoScale.resizeOnStart = true;
        try
        {
            FrameDriver.Step(0.1f);
            Assert.Equal(1125f / 2436f / (640f / 1136f), sprite.scale.x, 4);
            Assert.Equal(1, sprite.scale.y);
            Screen.SetResolution(640, 1136, true);
            FrameDriver.Step(0.1f);
            Assert.Equal(1, sprite.scale.x, 4);
            autoScale.enabled = false;
            // A resolution change made while disabled is not applied, even after re-enabling and
            // another frame, so scale.x stays 1.
            Screen.SetResolution(1136, 640, true);
            FrameDriver.Step(0.1f);
            autoScale.enabled = true;
            FrameDriver.Step(0.1f);
            Assert.Equal(1, sprite.scale.x, 4);
        }
        finally
        {
            // Screen is shared by every test, so the reference resolution is put back.
            Screen.SetResolution(640, 1136, true);
        }
    }

    [Fact]
    public void ClickMessageRunsTheButtonsDelegateWithCurrentSet()
    {
        FrameDriver.Reset();
        var button = new GameObject("button").AddComponent<UIButton>();
        UIButton seen = null;
        int calls = 0;
        // Set replaces the list's delegates rather than adding to them, so the first delegate
        // never runs and calls ends at 1, not 101.
        EventDelegate.Set(button.onClick, () => calls += 100);
        EventDelegate.Set(button.onClick, () => { calls++; seen = UIButton.current; });
        // UIButton.current holds this button only while the delegate runs and is null afterwards.
        button.gameObject.SendMessage("OnClick");
        Assert.Equal(1, calls);
        Assert.Same(button, seen);
        Assert.Null(UIButton.current);
    }
    [Fact]
    public void LuaSetsAndReadsDOTweenOptions()
    {
        // The script assigns 0 to a bool field and reads back true, because 0 is truthy in Lua;
        // each constructor called with an argument appends its error line to errors.
        var result = TestLua.Run(@"
            local Options = CS.DG.Tweening.Plugins.Options
            local Axis = CS.DG.Tweening.AxisConstraint
            local v = Options.VectorOptions()
            v.axisConstraint = Axis.Y
            v.snapping = true
            local a = Options.Vector3ArrayOptions()
            a.axisConstraint = Axis.Z
            a.snapping = 0
            local u = Options.UintOptions()
            u.isNegativeChangeValue = true
            local r = Options.RectOptions()
            r.snapping = true
            local errors = ''
            for _, name in ipairs({'QuaternionOptions', 'RectOptions', 'UintOptions', 'Vector3ArrayOptions', 'VectorOptions'}) do
                local ok, err = pcall(Options[name], 1)
                errors = errors .. err .. '\n'
            end
            return v, a, u, r, Options.QuaternionOptions(), v.axisConstraint == Axis.Y, a.snapping, errors");
        var v = (VectorOptions)result[0];
        var a = (Vector3ArrayOptions)result[1];
        Assert.Equal(AxisConstraint.Y, v.axisConstraint);
        Assert.True(v.snapping);
        Assert.Equal(AxisConstraint.Z, a.axisConstraint);
        Assert.True(a.snapping);
        Assert.True(((UintOptions)result[2]).isNegativeChangeValue);
        Assert.True(((RectOptions)result[3]).snapping);
        Assert.IsType<QuaternionOptions>(result[4]);
        Assert.Equal(new object[] { true, true }, result[5..7]);
        foreach (var name in new[] { "QuaternionOptions", "RectOptions", "UintOptions", "Vector3ArrayOptions", "VectorOptions" })
        {
            Assert.Contains("invalid arguments to DG.Tweening.Plugins.Options." + name + " constructor!", (string)result[7]);
        }
    }

    [Fact]
    public void LuaReachesDOTweenNGUIExtButCannotBuildOne()
    {
        // DOTweenNGUIExt is reachable as a type from Lua, but calling it fails with a
        // no-constructor error instead of the invalid-arguments one.
        var result = TestLua.Run(@"
            local ext = CS.DG.Tweening.DOTweenNGUIExt
            local ok, err = pcall(ext)
            return ext.UnderlyingSystemType, ok, err");
        Assert.Equal(typeof(DOTweenNGUIExt), result[0]);
        Assert.Equal(false, result[1]);
        Assert.StartsWith("DG.Tweening.DOTweenNGUIExt does not have a constructor!", (string)result[2]);
    }

    [Fact]
    public void LuaLogsThroughNGUIDebug()
    {
        FrameDriver.Reset();
        NGUIDebug.debugRaycast = false;
        // Log joins its arguments with ', ' in their C# text, so true shows as True;
        // CreateInstance must leave a GameObject named '_NGUI Debug', and assigning 1 to
        // debugRaycast reads back as true.
        var result = TestLua.Run(@"
            local D = CS.NGUIDebug
            D.Clear()
            D.Log('a', 1, true)
            D.Log('line')
            D.CreateInstance()
            local made = CS.UnityEngine.GameObject.Find('_NGUI Debug') ~= nil
            D.debugRaycast = 1
            D.DrawBounds(bounds)
            local ok, err = pcall(D, 1)
            return made, D.debugRaycast, D(), err",
            "bounds", new Bounds(new Vector3(1, 2, 3), Vector3.one));
        Assert.Equal(new[] { "a, 1, True", "line" }, NGUIDebug.lines);
        Assert.Equal(new object[] { true, true }, result[0..2]);
        Assert.IsType<NGUIDebug>(result[2]);
        Assert.StartsWith("invalid arguments to NGUIDebug constructor!", (string)result[3]);
        Assert.Equal(new Vector3(1, 2, 3), NGUIDebug.lastBounds.center);
        // debugRaycast is static, so it is reset for later tests.
        NGUIDebug.debugRaycast = false;
    }
}
