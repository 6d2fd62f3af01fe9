/*
 * Drives transform, sensor and camera components through simulated frames and checks the poses,
 * flags and fields they produce. The constructor gives every test a VariableJoystick and a camera
 * tagged MainCamera. Sensor wires a new sensor to that joystick, and the camera components read
 * keys or the stick through a sensor set as their ButtonObj. A key pressed with Input.Press stays
 * held until Input.Release, so rates are checked by holding a key for Run(seconds) and measuring
 * the distance or angle covered.
 */
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Transforms, sensors and cameras.</summary>
public class TransformTests : Scene
{
    readonly VariableJoystick stick;
    readonly Camera cam;

    public TransformTests()
    {
        stick = Add<VariableJoystick>("stick");
        cam = Add<Camera>("cam");
        cam.gameObject.tag = "MainCamera";
    }

    T Sensor<T>() where T : Component, new()
    {
        var sensor = Add<T>("sensor");
        // Every sensor made here reads the same stick, so one Direction drives them all.
        Set(sensor, "variableJoystick", stick);
        return sensor;
    }

    [Fact]
    public void RotatorsAndMoversTurnAndMovePerSecond()
    {
        var spin = Add<AutoRotation>();
        spin.y = 90;
        var forward = Add<MoveForward>();
        forward.speed = 2;
        forward.transform.localEulerAngles = new Vector3(0, 90, 0);
        var down = Add<MoveDown>();
        // One second is 60 frames. A 90 degree yaw turns forward from +Z to +X. Speed 2 along a
        // forward already turned to +X gives (2,0,0). MoveDown, with no speed set, falls 1 unit.
        Run(1);
        Near(Vector3.right, spin.transform.forward);
        Near(new Vector3(2, 0, 0), forward.transform.position);
        Near(new Vector3(0, -1, 0), down.transform.position);
    }

    [Fact]
    public void AutoRoadWrapsPastEndZLessTheLastGap()
    {
        var road = Add<AutoRoad>();
        road.EndZ = -1.05f;
        road.SpeedZ = 6;
        road.transform.position = new Vector3(1, 1, 0);
        // Twelve frames at 6 per second move z by 0.1 each, which takes it below EndZ -1.05. The
        // test expects the road to end at (0,0,20.05), with x and y reset as well.
        Run(0.2f);
        Near(new Vector3(0, 0, 20.05f), road.transform.position);
    }

    [Fact]
    public void FpsRotateYawsBySpeedEachFrame()
    {
        var turn = Add<FPSRotateHorizontal>();
        turn.speed = 2;
        Input.Press(KeyCode.RightArrow);
        // Speed is degrees per frame here, not per second: 10 frames at 2 give 20 degrees of yaw.
        Run(10 / 60f);
        Near(new Vector3(0, 20, 0), turn.transform.eulerAngles);
    }

    [Fact]
    public void KeepingDistanceAndMatchingPositionFollowTheTarget()
    {
        var target = new GameObject("target");
        var keep = Add<KeepingDistance>();
        keep.targetObject = target;
        keep.transform.position = new Vector3(0, 0, -5);
        var match = Add<MatchingPosition>();
        match.targetObject = target;
        match.FlagX = match.FlagZ = true;
        match.transform.position = new Vector3(0, 7, 0);
        // This frame runs while the target is still at the origin, so KeepingDistance holds an
        // offset of (0,0,-5) and follows the target to (1,2,-2). MatchingPosition copies only the
        // flagged x and z and keeps its own y of 7.
        Engine.Frame();
        target.transform.position = new Vector3(1, 2, 3);
        Engine.Frame();
        Near(new Vector3(1, 2, -2), keep.transform.position);
        Near(new Vector3(1, 7, 3), match.transform.position);
    }

    [Fact]
    public void LookAtObjectKeepsOnlyFlaggedAxesAndLogsWithoutTarget()
    {
        var look = Add<LookAtObject>();
        look.Target = new GameObject("target");
        look.Target.transform.position = new Vector3(10, 10, 0);
        look.FlagY = true;
        // The target lies up and to the right. With only FlagY kept, the pitch is dropped and
        // forward ends level along +X.
        Engine.Frame();
        Near(Vector3.right, look.transform.forward);
        look.Target = null;
        Quaternion before = look.transform.rotation;
        Assert.Contains("Target == null", Log(() => Engine.Frame()));
        Assert.Equal(before, look.transform.rotation);
    }

    [Fact]
    public void LookAtTargetPointsUpAxisQuickOrSlow()
    {
        var target = new GameObject("target").transform;
        target.position = new Vector3(0, 0, 5);
        var quick = Add<LookAtTarget>();
        quick.target = target;
        var slow = Add<LookAtTarget>();
        slow.target = target;
        Set(slow, "QuickSlow", LookAtTarget.QS.Slow);
        Engine.Frame();
        Near(Vector3.forward, quick.transform.up);
        // Quick points its up axis at the target within one frame. Slow has turned only 2 degrees
        // by then, and the 60 frames of Run(1) bring its up axis onto +Z too.
        Assert.Equal(2f, Quaternion.Angle(Quaternion.identity, slow.transform.rotation), 2);
        Run(1);
        Near(Vector3.forward, slow.transform.up);
    }

    [Fact]
    public void LookAtSlowlyTurnsTowardNearOrFar()
    {
        var look = Add<LookAtSlowly>();
        Transform a = new GameObject("a").transform, b = new GameObject("b").transform;
        look.objectA = a;
        look.objectB = b;
        look.objectX = look.transform;
        look.objectNear = new GameObject("near").transform;
        look.objectNear.position = new Vector3(5, 0, 0);
        look.objectFar = new GameObject("far").transform;
        look.objectFar.position = new Vector3(-5, 0, 0);
        // While a and b coincide, the component turns toward objectNear at +X. Once b is 3 units
        // away, it turns toward objectFar at -X. Each Run(5) gives the turn 300 frames.
        Run(5);
        Near(Vector3.right, look.transform.forward);
        b.position = new Vector3(0, 0, 3);
        Run(5);
        Near(-Vector3.right, look.transform.forward);
    }

    [Fact]
    public void SensersFlagJoystickAndKeysAndCancelOppositeKeys()
    {
        var move = Sensor<SenserMoveHorizontal>();
        var vertical = Sensor<SenserMoveVerticle>();
        var arrows = Sensor<SenserRotateArrows>();
        var zoom = Sensor<SenserZoomInOut>();
        int[] Flags() => new[] { move.SenserMoveForwardBack, move.SenserMoveLeftRight, vertical.SenserVerticle,
            arrows.SenserRotateUpDown, arrows.SenserRotateLeftRight, zoom.SenserZoom };
        stick.Direction = new Vector2(0.3f, -0.3f);
        Engine.Frame();
        // Stick (0.3,-0.3) sets all six flags to -1. Positive stick x and the A key give opposite
        // signs on SenserMoveLeftRight.
        Assert.Equal(new[] { -1, -1, -1, -1, -1, -1 }, Flags());
        stick.Direction = new Vector2(0.1f, 0.1f);
        Engine.Frame();
        Assert.Equal(new int[6], Flags());
        foreach (KeyCode key in new[] { KeyCode.W, KeyCode.A, KeyCode.Q, KeyCode.UpArrow, KeyCode.LeftArrow, KeyCode.PageUp })
            Input.Press(key);
        Engine.Frame();
        Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, Flags());
        foreach (KeyCode key in new[] { KeyCode.S, KeyCode.D, KeyCode.Z, KeyCode.DownArrow, KeyCode.RightArrow, KeyCode.PageDown })
            Input.Press(key);
        Engine.Frame();
        // The first six keys are still held, so each opposite key cancels its partner and every
        // flag goes back to 0.
        Assert.Equal(new int[6], Flags());
    }

    [Fact]
    public void CameraMoveHorizontalGoesAlongFlatForwardWithinLimits()
    {
        var move = cam.gameObject.AddComponent<CameraMoveHorizontal>();
        move.ButtonObj = Sensor<SenserMoveHorizontal>();
        cam.transform.localEulerAngles = new Vector3(30, 0, 0);
        Input.Press(KeyCode.W);
        Run(1);
        // The camera is pitched 30 degrees down, yet one second of W moves it exactly 1 unit along
        // flat +Z, with y unchanged.
        Near(new Vector3(0, 0, 1), cam.transform.position);
        Input.Press(KeyCode.S);
        Run(1);
        Near(new Vector3(0, 0, 1), cam.transform.position);
        Input.Release(KeyCode.W);
        Input.Release(KeyCode.S);
        stick.Direction = new Vector2(0, 1);
        Run(2);
        // With W and S cancelled, two seconds of full forward stick would reach z 3, but the
        // camera stops at z 2.
        Near(new Vector3(0, 0, 2), cam.transform.position);
    }

    [Fact]
    public void CameraMoveVerticalClampsAndStage021BFollowsItsY()
    {
        var move = cam.gameObject.AddComponent<CameraMoveVertical>();
        move.ButtonObj = Sensor<SenserMoveVerticle>();
        cam.transform.position = new Vector3(0, 1, 0);
        Input.Press(KeyCode.Z);
        Run(0.25f);
        // Z lowers the camera 1 unit per second. The 15 frames from y 1 give 0.75, and the next 60
        // frames stop it at 0.5.
        Near(new Vector3(0, 0.75f, 0), cam.transform.position);
        Run(1);
        Near(new Vector3(0, 0.5f, 0), cam.transform.position);
        cam.gameObject.AddComponent<Stage021B>();
        Engine.Frame();
        // After one frame with Stage021B, LimitMax equals the camera's y of 0.5.
        Assert.Equal(0.5f, move.LimitMax);
    }

    [Fact]
    public void CameraMoveFowardBackFollowsTheMainCameraForward()
    {
        var move = Add<CameraMoveFowardBack>();
        move.ButtonObj = Sensor<SenserZoomInOut>();
        move.SpeedZoom = 2;
        cam.transform.localEulerAngles = new Vector3(0, 90, 0);
        Input.Press(KeyCode.PageUp);
        Run(1);
        // The mover is not the camera, yet it goes along the main camera's forward, which the 90
        // degree yaw turned to +X: 2 units in one second.
        Near(new Vector3(2, 0, 0), move.transform.position);
        move.FlagReverse = true;
        Run(2);
        Near(new Vector3(-2, 0, 0), move.transform.position);
    }

    [Fact]
    public void CameraRotatorsTurnPerSecondWithinLimits()
    {
        var yaw = cam.gameObject.AddComponent<CameraRotateHorizon>();
        yaw.ButtonObj = Sensor<SenserRotateArrows>();
        yaw.LimitMax = 30;
        yaw.LimitMin = -30;
        var pitch = Add<CameraRotateVertical>("pitch");
        pitch.ButtonObj = yaw.ButtonObj;
        pitch.LimitMin = -20;
        Input.Press(KeyCode.LeftArrow);
        Input.Press(KeyCode.UpArrow);
        Run(1);
        Assert.Equal(20f, cam.transform.localEulerAngles.y, 1);
        // Both rotators share one sensor. Yaw turns 20 degrees per second. Pitch turns 10 and
        // reads 350, because Euler angles come back in the range 0 to 360.
        Assert.Equal(350f, pitch.transform.localEulerAngles.x, 1);
        Run(2);
        Assert.Equal(30f, cam.transform.localEulerAngles.y, 1);
        // Three seconds would give a yaw of 60 and a pitch of -30, but they stop at LimitMax 30
        // and LimitMin -20, which reads as 340.
        Assert.Equal(340f, pitch.transform.localEulerAngles.x, 1);
        Input.Release(KeyCode.LeftArrow);
        Input.Press(KeyCode.RightArrow);
        Run(5);
        // Five seconds of the right arrow from 30 would pass -30, so yaw stops at LimitMin, which
        // reads as 330.
        Assert.Equal(330f, cam.transform.localEulerAngles.y, 1);
    }

    [Fact]
    public void CameraZoomChangesFieldOfViewWithinLimits()
    {
        var zoom = cam.gameObject.AddComponent<CameraZoomInOut>();
        zoom.ButtonObj = Sensor<SenserZoomInOut>();
        Input.Press(KeyCode.PageUp);
        Run(1);
        // PageUp narrows the field of view by 10 degrees per second from 60. Ten more seconds stop
        // it at 5, and ten seconds of PageDown stop it at 60.
        Assert.Equal(50f, cam.fieldOfView, 1);
        Run(10);
        Assert.Equal(5f, cam.fieldOfView);
        Input.Release(KeyCode.PageUp);
        Input.Press(KeyCode.PageDown);
        Run(10);
        Assert.Equal(60f, cam.fieldOfView);
    }

    [Fact]
    public void CameraResetPutsBackPosesAndFieldsOfView()
    {
        var child = Add<Camera>("child");
        child.transform.SetParent(cam.transform);
        child.transform.localPosition = new Vector3(0, 1, 0);
        var reset = cam.gameObject.AddComponent<CameraReset>();
        reset.ButtonObj = Add<ButtonsReset>();
        // The poses and fields of view present at this first frame are what M later restores.
        // Changes made afterwards stay until M is held.
        Engine.Frame();
        cam.transform.position = new Vector3(5, 5, 5);
        child.transform.localEulerAngles = new Vector3(0, 40, 0);
        cam.fieldOfView = child.fieldOfView = 10;
        Engine.Frame();
        Near(new Vector3(5, 5, 5), cam.transform.position);
        Input.Press(KeyCode.M);
        // Three frames of M restore the camera's position, the child's world position and
        // rotation, and both fields of view.
        Run(0.05f);
        Near(Vector3.zero, cam.transform.position);
        Near(new Vector3(0, 1, 0), child.transform.position);
        Near(Vector3.forward, child.transform.forward);
        Assert.Equal((60f, 60f), (cam.fieldOfView, child.fieldOfView));
    }

    [Fact]
    public void CameraChangerClampsNumAndSwitchCameraWrapsOncePerFifthOfASecond()
    {
        var changer = Add<CameraChanger>();
        GameObject[] cams = { new GameObject("0"), new GameObject("1"), new GameObject("2") };
        changer.Arrays = cams;
        changer.Num = 5;
        Add<SwitchCamera>().CamerasObj = changer;
        Engine.Frame();
        // Num 5 with only three cameras ends at the last index, 2, leaving just that camera
        // active.
        Assert.True(!cams[0].activeSelf && !cams[1].activeSelf && cams[2].activeSelf);
        Input.Press(KeyCode.Return);
        Run(0.1f);
        // Within 6 frames of Return the index wraps from 2 to 0. By 18 frames it has moved only
        // once more, to 1.
        Assert.True(cams[0].activeSelf && !cams[2].activeSelf);
        Run(0.2f);
        Assert.True(cams[1].activeSelf && !cams[0].activeSelf);
        Assert.Contains("else", Log(() => Add<SwitchCamera>().NextCamera()));
    }

    [Fact]
    public void TransformSaveThenLoadRestoresTheHierarchy()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        // German culture writes 1.5 as 1,5, so the round trip checks that saving and loading agree
        // under a comma-decimal culture.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        string file = Path.GetTempFileName();
        Transform root = new GameObject("root").transform, child = new GameObject("child").transform;
        child.SetParent(root);
        new GameObject("grandchild").transform.SetParent(child);
        child.localPosition = new Vector3(1.5f, 2, 3);
        child.localEulerAngles = new Vector3(0, 30, 0);
        child.localScale = new Vector3(2, 2, 2);
        var save = Add<TransformSave>();
        save.filePath = file;
        save.targetObject = root.gameObject;
        save.FlagStart = true;
        Run(0.05f);
        // FlagStart makes it save within three frames, one line for each of the three transforms:
        // root, child and grandchild.
        Assert.Equal(3, File.ReadAllLines(file).Length);
        child.localPosition = child.localEulerAngles = Vector3.zero;
        child.localScale = Vector3.one;
        var load = Add<TransformLoad>();
        load.targetObject = root.gameObject;
        load.filePath = file + ".missing";
        // A missing file is only logged, and the child keeps its cleared pose.
        Assert.Contains("File is not Exist.", Log(load.subB));
        Near(Vector3.zero, child.localPosition);
        load.filePath = file;
        load.subB();
        Near(new Vector3(1.5f, 2, 3), child.localPosition);
        Near(new Vector3(0, 30, 0), child.localEulerAngles);
        Near(new Vector3(2, 2, 2), child.localScale);
        File.Delete(file);
        CultureInfo.CurrentCulture = culture;
    }
}
