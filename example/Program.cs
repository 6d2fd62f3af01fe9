// The host's part that Unity would play for one small stage: it builds what the scene would hold,
// runs frames at 60 a second, and holds W for the first second.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

var camera = new GameObject("Main Camera") { tag = "MainCamera" };
camera.AddComponent<Camera>();
var sensor = new GameObject("Sensor").AddComponent<SenserMoveHorizontal>();
sensor.variableJoystick = new GameObject("Joystick").AddComponent<VariableJoystick>();
var move = camera.AddComponent<CameraMoveHorizontal>();
move.ButtonObj = sensor;

var fade = new GameObject("FadeOutImage");
fade.AddComponent<Image>().color = new Color(0, 0, 0, 0);
fade.AddComponent<FadeOut>();

var stage = new GameObject("Stage").AddComponent<Stage000_Time>();
stage.WaitTime = 2;
stage.NextScene = "Stage001";

Input.Press(KeyCode.W);
for (int frame = 1; SceneManager.GetActiveScene().name == "Main"; frame++)
{
    Engine.Frame(1f / 60f);
    if (frame == 60) Input.Release(KeyCode.W);
    if (frame % 60 == 0) Console.WriteLine($"{frame / 60} s: camera at {camera.transform.position}");
}
Console.WriteLine("Active scene: " + SceneManager.GetActiveScene().name);
