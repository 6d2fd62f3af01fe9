/*
 * Checks UI, scene-change, video and quit components by stepping frames and reading image state,
 * the active scene name, static flags and Application.QuitRequested. Several tests build a
 * fade-out image with Fade and watch what a component does to it or to FadeOut.NextScene.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

/// <summary>UI, scenes, video and quitting.</summary>
public class UiTests : Scene
{
    [Fact]
    public void FadeInClearsTheImageThenDestroysIt()
    {
        var image = Add<Image>();
        image.gameObject.AddComponent<FadeIn>().FadeInFloat = 2;
        Run(0.25f);
        // Fading at 2 per second from full alpha, 15 frames leave an alpha of 0.5. After 18 more
        // frames, more than 0.5 seconds have passed in all and the object is destroyed, which
        // Unity's bool test reads as false.
        Assert.Equal(0.5f, image.color.a, 1);
        Run(0.3f);
        Assert.False(image);
    }

    [Fact]
    public void FadeOutShowsTheImageOnceAndLoadsTheNextScene()
    {
        var fade = Fade("Next");
        Engine.Frame();
        fade.NextSceneChengeAndGo();
        var image = fade.GetComponent<Image>();
        Assert.True(image.enabled);
        Run(0.5f);
        Assert.Equal(0.5f, image.color.a, 1);
        fade.FadeOutObj.GoToNextScene();
        Run(0.5f);
        // After 30 frames the active scene is still Main. Three more frames load Next.
        Assert.Equal("Main", Active);
        Run(0.05f);
        Assert.Equal("Next", Active);
    }

    [Fact]
    public void FlagsAreShownStoredAndCheckedAcrossScenes()
    {
        var toggle = Add<Toggle>();
        toggle.isOn = true;
        var change = toggle.gameObject.AddComponent<FlagChange>();
        Engine.Frame();
        Assert.False(toggle.isOn);
        toggle.isOn = true;
        // The first frame turned the toggle off while ExitFlag was false. OnClick then stores the
        // toggle's state into ExitFlag.
        change.OnClick();
        Assert.True(StaticScript.ExitFlag);

        var check = Fade("Stage001");
        check.gameObject.AddComponent<FlagCheck>();
        var flags = Add<StaticCheck>();
        GameObject[] shown = { new GameObject(), new GameObject(), new GameObject(), new GameObject() };
        (flags.ObjExitOn, flags.ObjExitOff, flags.ObjHandOn, flags.ObjHandOff) = (shown[0], shown[1], shown[2], shown[3]);
        Engine.Frame();
        Assert.Equal("Title", check.NextScene);
        // With ExitFlag true, FlagCheck sends the fade to Title, and StaticCheck shows the exit-on
        // and hand-off objects.
        Assert.Equal(new[] { true, false, false, true }, Array.ConvertAll(shown, o => o.activeSelf));
        flags.EF_On();
        Assert.Contains("HandFlag = True", Log(flags.HF_Off));
        // The test expects these two calls to leave ExitFlag false and HandFlag true.
        Assert.True(!StaticScript.ExitFlag && StaticScript.HandFlag);
    }

    [Fact]
    public void ReturnToTitleFadesToTitleOnEscapeOnce()
    {
        var fade = Fade("Stage001");
        Add<ReturnToTitle>();
        Input.Press(KeyCode.Escape);
        Engine.Frame();
        Assert.Equal("Title", fade.FadeOutObj.NextScene);
        // Escape is still held, yet the scene loaded after 66 frames is Other, so Title is not
        // assigned again.
        fade.FadeOutObj.NextScene = "Other";
        Run(1.1f);
        Assert.Equal("Other", Active);
    }

    [Fact]
    public void Stage000TimeFadesOrLoadsDirectlyAfterWaitTime()
    {
        var fade = Fade("unused");
        var stage = Add<Stage000_Time>();
        stage.WaitTime = 1;
        Run(1.1f);
        Assert.Equal("Stage001", fade.FadeOutObj.NextScene);
        Assert.True(fade.GetComponent<Image>().enabled);
        // After WaitTime the fade starts toward Stage001, and another 66 frames load it.
        Run(1.1f);
        Assert.Equal("Stage001", Active);

        foreach (bool withImage in new[] { false, true })
        {
            if (withImage) Fade("unused");
            stage = Add<Stage000_Time>();
            stage.WaitTime = 1;
            // With FadeOutFlag false, NextScene loads directly even though a fade image exists.
            // With FadeOutFlag true and no new fade image, NextScene is still reached.
            stage.FadeOutFlag = !withImage;
            stage.NextScene = "Direct" + withImage;
            Run(1.1f);
            Assert.Equal("Direct" + withImage, Active);
        }
    }

    [Fact]
    public void VideoEndFadesToTheNextSceneOrQuits()
    {
        foreach (bool quit in new[] { false, true })
        {
            // Resetting between passes clears QuitRequested and the objects from the previous
            // pass.
            Engine.Reset();
            var image = Fade("unused").GetComponent<Image>();
            var video = Add<VideoPlayer>("video");
            video.length = 2;
            if (quit) Set(video.gameObject.AddComponent<Stage000_VideoPlayerQuit>(), "videoPlayer", video);
            else Set(video.gameObject.AddComponent<Stage000_VideoPlayer>(), "videoPlayer", video);
            Run(1.9f);
            Assert.False(image.enabled || Application.QuitRequested);
            Run(0.2f);
            // With a 2 second clip nothing happens in 114 frames. By 126 frames it has either
            // requested quit or started the fade to Stage001.
            Assert.True(quit ? Application.QuitRequested : image.enabled && image.GetComponent<FadeOut>().NextScene == "Stage001");
        }
    }

    [Fact]
    public void StartQuitAndGameQuitQuit()
    {
        Add<Stage000_StartQuit>();
        Engine.Frame();
        Assert.True(Application.QuitRequested);
        // Without this reset, the second assert would already hold because of the first half.
        Engine.Reset();
        Add<GameQuit>().OnCLick();
        Assert.True(Application.QuitRequested);
    }

    [Fact]
    public void AutoButtonClickerClicksAfterStartTime()
    {
        var button = Add<Button>();
        int clicks = 0;
        button.onClick.AddListener(() => clicks++);
        button.gameObject.AddComponent<AutoButtonClicker>().Start_Time = 1;
        Run(0.9f);
        Assert.Equal(0, clicks);
        Run(0.2f);
        // 54 frames fall short of Start_Time. After 66 frames the click has happened exactly once.
        Assert.Equal(1, clicks);
    }

    [Fact]
    public void ControllerButtonsHidesCurrentThenSwapsInNextAfterWaitTime()
    {
        var current = Add<Button>("current");
        current.gameObject.AddComponent<Image>();
        var next = Add<Button>("next");
        next.gameObject.SetActive(false);
        var buttons = Add<Controller_Buttons>();
        (buttons.CurrentButton, buttons.NextButton, buttons.WaitTime) = (new[] { current }, new[] { next }, 1);
        Engine.Frame();
        buttons.OnClick();
        Assert.False(current.enabled || current.GetComponent<Image>().enabled);
        Run(0.9f);
        Assert.True(current && !next.gameObject.activeSelf);
        Run(0.2f);
        // OnClick hides the current button at once. The swap waits for WaitTime, then destroys
        // current and activates next.
        Assert.True(!current && next.gameObject.activeSelf);
    }

    [Fact]
    public void ScreenShotWhileCIsHeldIsAPngNamedFromTheDate()
    {
        Add<ScreenShotCapturer>();
        Engine.Frame();
        Assert.Empty(Directory.GetFiles(".", "*.png"));
        Input.Press(KeyCode.C);
        DateTime now = DateTime.Now;
        Engine.Frame();
        string shot = Assert.Single(Directory.GetFiles(".", "*.png"));
        string[] parts = Path.GetFileNameWithoutExtension(shot).Split('_');
        // The file name splits on underscores into date parts with no zero padding. Its first
        // byte, 0x89, begins the PNG signature.
        Assert.Equal($"{now.Year} {now.Month} {now.Day}", string.Join(" ", parts[..3]));
        Assert.Equal(parts[5], parts[6]);
        Assert.Equal(0x89, File.ReadAllBytes(shot)[0]);
        File.Delete(shot);
    }
}
