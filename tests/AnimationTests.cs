/*
 * Checks the animation and rendering components against the stub engine: each test builds objects
 * with Add, sets the component's public or named fields, then advances with Engine.Frame or Run
 * and reads back animator state, blend-shape weights, materials or activity. Animated supplies an
 * Animator whose controller holds one-second clips named as given, Shapes a mesh with named blend
 * shapes, and State the current clip's name hash. The stub Animator switches state only on its
 * next update and never wraps clipTime, so normalizedTime reads as seconds played divided by clip
 * length, and it goes past 1 once a clip runs over.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Animation and rendering.</summary>
public class AnimationTests : Scene
{
    /// <summary>An Animator whose controller has these clips, one second each.</summary>
    static Animator Animated(params string[] clips)
    {
        var animator = Add<Animator>("animated");
        // Assigning the controller makes its first clip current with time zero, so a fresh
        // animator reports the first name given, for example Idle.
        animator.runtimeAnimatorController = new RuntimeAnimatorController
        {
            animationClips = clips.Select(c => new AnimationClip { name = c, length = 1 }).ToArray()
        };
        return animator;
    }

    /// <summary>
    /// One blend shape per name, indexed in the order given, so Shapes("Joy", "Angry") puts Angry
    /// at index 1.
    /// </summary>
    static Mesh Shapes(params string[] names)
    {
        var mesh = new Mesh();
        foreach (string name in names) mesh.AddBlendShapeFrame(name);
        return mesh;
    }

    /// <summary>
    /// Layer 0 is the only layer the stub Animator keeps; the hash is compared with
    /// Animator.StringToHash of a clip name.
    /// </summary>
    static int State(Animator animator) => animator.GetCurrentAnimatorStateInfo(0).shortNameHash;

    [Fact]
    public void AnimationAdjusterReplaysTheStateAtNumFix()
    {
        var adjuster = Add<AnimationAdjuster>();
        adjuster.animator = Animated("Idle", "Run");
        adjuster.FlagFix = true;
        adjuster.NumFix = 0.5f;
        // Play with normalized time 0.5 on a one-second clip sets its time to 0.5 s; the next
        // update makes that clip current and adds one frame of deltaTime, hence the upper bound of
        // 0.52 rather than exactly 0.5.
        Engine.Frame();
        // Idle is expected, so the replay stays on the current state rather than moving on to Run.
        Assert.Equal(Animator.StringToHash("Idle"), State(adjuster.animator));
        Assert.InRange(adjuster.animator.GetCurrentAnimatorStateInfo(0).normalizedTime, 0.5f, 0.52f);
    }

    [Fact]
    public void AnimeOffDisablesAndAnimeOnEnablesForWaitTime()
    {
        var animator = Animated("Idle");
        Add<AnimeOff>().animator = new[] { animator };
        var on = Add<Controller_AnimeOn>();
        on.animator = new[] { animator };
        on.WaitTime = 1;
        // One frame lets AnimeOff disable the animator first; the click then enables it for
        // WaitTime, checked on either side of the one-second mark at 0.9 and 1.1 s.
        Engine.Frame();
        Assert.False(animator.enabled);
        on.OnClick();
        Assert.True(animator.enabled);
        Run(0.9f);
        Assert.True(animator.enabled);
        Run(0.2f);
        Assert.False(animator.enabled);
    }

    [Fact]
    public void AnimeSwitchSwapsTheControllerAfterWaitTime()
    {
        var change = Add<AnimeSwitch>();
        change.animator = Animated("Idle");
        change.runtimeAnimetorController = new RuntimeAnimatorController();
        change.WaitTime = 1;
        // The swap waits the full WaitTime: not done at 0.9 s, done by 1.1 s.
        Run(0.9f);
        Assert.NotEqual(change.runtimeAnimetorController, change.animator.runtimeAnimatorController);
        Run(0.2f);
        Assert.Equal(change.runtimeAnimetorController, change.animator.runtimeAnimatorController);
    }

    [Fact]
    public void AnimeParamatorsSetOnEnableOverwriteAndAdd()
    {
        var animator = Animated("Idle");
        var automatic = Add<Automatic_AnimeParamator>();
        automatic.animator = animator;
        automatic.ParaInteger = 3;
        var add = Add<Controller_AnimeParamator>();
        add.animator = animator;
        add.ParaInteger = 2;
        // AddOver is reached by name with Set; in Addition mode ParaInteger is added to the stored
        // value, in OverWrhite mode it replaces it.
        Set(add, "AddOver", Controller_AnimeParamator.OA.Addition);
        // After one frame the automatic component has written 3 to New Int; the click then adds 2
        // for 5, and after the mode change it writes 2 outright.
        Engine.Frame();
        Assert.Equal(3, animator.GetInteger("New Int"));
        add.OnClick_Int();
        Assert.Equal(5, animator.GetInteger("New Int"));
        Set(add, "AddOver", Controller_AnimeParamator.OA.OverWrhite);
        add.OnClick_Int();
        Assert.Equal(2, animator.GetInteger("New Int"));
    }

    [Fact]
    public void DistanceCheckerWritesNearBelowTheThresholdElseFar()
    {
        var checker = Add<DistanceChecker>();
        checker.animator = Animated("Idle");
        checker.objectA = checker.transform;
        checker.objectB = new GameObject("b").transform;
        checker.ParaIntegerNear = 7;
        // Distance is measured from the checker's own transform at the origin: 4.9 counts as near
        // and writes ParaIntegerNear, while exactly 5 is already far and writes 1, so the cut-off
        // is strict.
        checker.objectB.position = new Vector3(0, 4.9f, 0);
        Engine.Frame();
        Assert.Equal(7, checker.animator.GetInteger("New Int"));
        checker.objectB.position = new Vector3(0, 5, 0);
        Engine.Frame();
        Assert.Equal(1, checker.animator.GetInteger("New Int"));
    }

    [Fact]
    public void RandomAnimationPlayerPlaysItsClipsEachForItsLength()
    {
        var player = Add<RandomAnimationPlayer>();
        player.animator = Animated("Idle", "Run", "Jump");
        // Clip lengths of 1, 3 and 2 seconds at speed 2 take 0.5, 1.5 and 1 s of play each.
        player.animator.runtimeAnimatorController.animationClips[1].length = 3;
        player.animator.runtimeAnimatorController.animationClips[2].length = 2;
        player.MinSpeedMultiplier = player.MaxSpeedMultiplier = 2;
        int[] names = { Animator.StringToHash("Idle"), Animator.StringToHash("Run"), Animator.StringToHash("Jump") };
        float last = 0;
        // Over 1200 frames every state must be one of the three clips and its normalizedTime may
        // only grow, except right after reaching 0.95, so no clip is replaced before it has nearly
        // finished; 1.05 allows one frame's overshoot.
        for (int frame = 0; frame < 1200; frame++)
        {
            Engine.Frame();
            Assert.Contains(State(player.animator), names);
            float time = player.animator.GetCurrentAnimatorStateInfo(0).normalizedTime;
            Assert.InRange(time, 0, 1.05f);
            Assert.True(time > last || last > 0.95f, $"cut short at {last}");
            last = time;
        }
        // With MinSpeedMultiplier equal to MaxSpeedMultiplier the chosen speed can only be 2.
        Assert.Equal(2, player.animator.speed);
    }

    [Fact]
    public void RandomAnimationSwitcherPlaysListedNamesLoopCountTimesAtKeyedSpeed()
    {
        var switcher = Add<RandomAnimationSwitcher>();
        switcher.animator = Animated("Idle", "Wave");
        switcher.animator.runtimeAnimatorController.animationClips[1].length = 2;
        // Only Wave is listed, with two loops of its two-second clip.
        switcher.animations.Add(new RandomAnimationSwitcher.AnimationData { animationName = "Wave", loopCount = 2 });
        Run(3);
        // At 3 s Wave must be current and about half a pass in, one second of play; 1.4 s later a
        // normalizedTime near 1.2 shows it kept going past its first pass, which the stub allows
        // because clipTime never wraps.
        Assert.Equal(Animator.StringToHash("Wave"), State(switcher.animator));
        Assert.InRange(switcher.animator.GetCurrentAnimatorStateInfo(0).normalizedTime, 0.45f, 0.55f);
        Run(1.4f);
        Assert.InRange(switcher.animator.GetCurrentAnimatorStateInfo(0).normalizedTime, 1.15f, 1.25f);
        // Alpha1 is expected to set the animator speed to 0.5.
        Input.Press(KeyCode.Alpha1);
        Engine.Frame();
        Assert.Equal(0.5f, switcher.animator.speed);
    }

    [Fact]
    public void BlendShapePreOpensHoldsClosesAndLoops()
    {
        var face = Add<SkinnedMeshRenderer>("face");
        // Index 1 is Fcl_ALL_Angry; only that weight may move, while index 0 stays at 0.
        face.sharedMesh = Shapes("Joy", "Fcl_ALL_Angry");
        var pre = Add<BlendShapeControler_Pre>();
        pre.skinnedMeshRenderer = face;
        pre.Start_Time = 1;
        pre.Direction = 1;
        pre.Open_Speed = pre.Close_Speed = 100;
        pre.Open_Size = 50;
        pre.Open_Time = pre.Close_Time = 0.5f;
        // With Start_Time 1 the shape is still closed at 0.9 s, fully open at Open_Size 50 by 1.7
        // s, closed again by 2.7 s, and part way open, between 1 and 49, at 3.3 s, so the cycle
        // restarts.
        Run(0.9f);
        Assert.Equal(0, face.GetBlendShapeWeight(1));
        Run(0.8f);
        Assert.Equal(50, face.GetBlendShapeWeight(1));
        Run(1);
        Assert.Equal(0, face.GetBlendShapeWeight(1));
        Run(0.6f);
        Assert.InRange(face.GetBlendShapeWeight(1), 1, 49);
        Assert.Equal(0, face.GetBlendShapeWeight(0));
    }

    [Fact]
    public void BlendShapeControllerFollowsNameInEditModeAndDrivesWeightInPlay()
    {
        var face = Add<SkinnedMeshRenderer>("face");
        face.sharedMesh = Shapes("Joy", "Angry");
        var drive = face.gameObject.AddComponent<BlendShapeController>();
        Set(drive, "blendShapeName", "Nope");
        // With an unknown name, OnValidate falls back to the mesh's first shape, Joy, at index 0.
        face.gameObject.SendMessage("OnValidate");
        Assert.Equal("Joy", Get(drive, "blendShapeName"));
        Assert.Equal(0, Get(drive, "selectedIndex"));
        Set(drive, "blendShapeName", "Angry");
        drive.targetWeight = 70;
        // An object with no SkinnedMeshRenderer: the frame must log that it was not found and
        // leave that component disabled, while the face's component applies targetWeight 70 to
        // Angry at index 1.
        var lone = Add<BlendShapeController>("lone");
        Assert.Contains("SkinnedMeshRenderer not found", Log(() => Engine.Frame()));
        Assert.False(lone.enabled);
        Assert.Equal(70, face.GetBlendShapeWeight(1));
    }

    [Fact]
    public void MaterialChangerReplacesOneSlotOfEitherRenderer()
    {
        Material first = new Material(), second = new Material(), red = new Material();
        var mesh = Add<MeshRenderer>("mesh");
        var skin = Add<SkinnedMeshRenderer>("skin");
        foreach (Renderer target in new Renderer[] { mesh, skin })
        {
            // The materials getter returns a copy, so slot 1 ends up red only if the changer
            // assigns a whole array back; the same must hold for both renderer kinds.
            target.materials = new[] { first, second };
            var changer = Add<MaterialChanger>();
            changer.Target = target.gameObject;
            changer.MaterialNumber = 1;
            changer.Ma = red;
        }
        Engine.Frame();
        Assert.Equal(new[] { first, red }, mesh.materials);
        Assert.Equal(new[] { first, red }, skin.materials);
    }

    [Fact]
    public void ExplainObjectsFollowHandFlag()
    {
        for (int flag = 0; flag < 2; flag++)
        {
            // Reset clears the engine between the two passes so objects from the first pass do not
            // linger; HandFlag is static and is set anew each pass.
            Engine.Reset();
            StaticScript.HandFlag = flag == 1;
            var touch = Add<Explain_Touch>();
            touch.Obj = Add<MeshRenderer>().gameObject;
            touch.Obj.GetComponent<MeshRenderer>().enabled = false;
            var noTouch = Add<Explain_NoTouch>();
            noTouch.Obj = new GameObject("hint");
            noTouch.Obj.SetActive(false);
            Engine.Frame();
            // With HandFlag set, both explained objects end active, the touch object's renderer is
            // enabled and the NoTouch component is still alive; without it, the touch object ends
            // inactive.
            Assert.Equal(flag == 1, touch.Obj.activeSelf && touch.Obj.GetComponent<MeshRenderer>().enabled);
            Assert.Equal(flag == 1, noTouch.Obj.activeSelf && noTouch);
            Assert.Equal(flag == 0, !touch.Obj.activeSelf);
        }
    }

    [Fact]
    public void PrettyObjectReportsItsLookWithAnOpaqueBackground()
    {
        var label = Add<PrettyObject>();
        label.backgroundColor = new Color32(10, 20, 30, 40);
        label.fontSize = 14;
        label.FontSize = 3;
        // Alpha 40 is reported as 255 while the colour channels pass through; FontSize reads back
        // fontSize, 14, even after 3 is assigned to it.
        Assert.Equal(new Color32(10, 20, 30, 255), label.BackgroundColor);
        Assert.Equal(14, label.FontSize);
    }
}
