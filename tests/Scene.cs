/*
 * Base for the test classes: its constructor resets the engine and the two static flags before
 * every test, and its helpers create components on new objects, step whole frames, read and write
 * fields by reflection, build a hidden fade-out image, compare vectors and capture console output.
 * Tests share static state such as Engine, Input, StaticScript and Console.Out, which is why the
 * assembly attribute below turns off parallel runs.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene in edit mode, as the host's part would.</summary>
public abstract class Scene
{
    protected Scene()
    {
        // xUnit builds a new instance for each test, so this reset runs before every one.
        Engine.Reset();
        StaticScript.ExitFlag = StaticScript.HandFlag = false;
    }

    protected static T Add<T>(string name = "Object") where T : Component, new() => new GameObject(name).AddComponent<T>();

    protected static void Run(float seconds)
    {
        // Converts seconds to frames at 60 per second, rounded: Run(0.2f) steps 12 frames and
        // Run(1.1f) steps 66.
        for (int i = 0; i < Math.Round(seconds * 60); i++) Engine.Frame();
    }

    protected static string Active => SceneManager.GetActiveScene().name;

    /// <summary>How many coroutines are running.</summary>
    protected static int Coroutines =>
        ((System.Collections.ICollection)typeof(Engine).GetField("coroutines", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Count;

    /// <summary>A hidden, clear FadeOutImage whose ManipiletoFadeOut fades to next.</summary>
    protected static ManipiletoFadeOut Fade(string next)
    {
        var image = Add<Image>("FadeOutImage");
        image.color = new Color(0, 0, 0, 0);
        image.enabled = false;
        var fade = image.gameObject.AddComponent<ManipiletoFadeOut>();
        fade.FadeOutObj = image.gameObject.AddComponent<FadeOut>();
        fade.NextScene = next;
        return fade;
    }

    /// <summary>
    /// The tolerance is 0.01 in straight-line distance.
    /// </summary>
    protected static void Near(Vector3 expected, Vector3 actual) =>
        Assert.True(Vector3.Distance(expected, actual) < 0.01f, $"expected {expected}, got {actual}");

    /// <summary>Sets a field as the Inspector would, private ones too.</summary>
    protected static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);

    protected static object Get(object target, string field) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);

    /// <summary>What the action logs.</summary>
    protected static string Log(Action action)
    {
        TextWriter console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        // The finally puts the old writer back even when the action throws.
        try { action(); } finally { Console.SetOut(console); }
        return log.ToString();
    }
}
