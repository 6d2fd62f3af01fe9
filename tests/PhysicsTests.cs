/*
 * Checks the collision, raycast and shooting components: Box places an object with a Collider on
 * the z axis, so bodies and targets meet by moving along that one line. Tests advance with Run or
 * Engine.Frame and read back destruction, hit points, which scene-change image is enabled and the
 * active scene once a load has happened. Fade(name) supplies the scene-change object whose Image
 * is enabled before that scene becomes active.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Physics and shooting.</summary>
public class PhysicsTests : Scene
{
    static T Box<T>(string name, float z) where T : Component, new()
    {
        var part = Add<T>(name);
        // Each part gets its Collider before being moved, and sits at x and y zero with z as
        // given.
        part.gameObject.AddComponent<Collider>();
        part.transform.position = new Vector3(0, 0, z);
        return part;
    }

    [Fact]
    public void BallClearsTheBlocksThenTheNextSceneLoads()
    {
        var blocks = Add<BlockClash_Blocks>("blocks");
        blocks.WaitTime = 0.5f;
        blocks.NextSceneA = Fade("Stage2");
        foreach (float z in new[] { 2f, 4f, 6f })
            Box<BlockClash_Block>("block", z).transform.SetParent(blocks.transform);
        var ball = Box<BlockClash_Ball>("ball", 0);
        ball.gameObject.AddComponent<Rigidbody>();
        ball.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        // The ball from z 0 clears one block by 0.5 s and all three by 1.3 s; the fade image turns
        // on only after WaitTime 0.5 more, and Stage2 is active 1.1 s after that.
        Run(0.5f);
        Assert.Equal(2, blocks.transform.childCount);
        Run(0.8f);
        Assert.Equal(0, blocks.transform.childCount);
        Assert.False(blocks.NextSceneA.GetComponent<Image>().enabled);
        Run(0.5f);
        Assert.True(blocks.NextSceneA.GetComponent<Image>().enabled);
        Run(1.1f);
        Assert.Equal("Stage2", Active);
    }

    [Fact]
    public void RunPlayerCountsOnlyTheFirstGoalOrEnemy()
    {
        var player = Box<Run_Player>("player", 0);
        player.gameObject.AddComponent<Rigidbody>();
        player.ObjectGoal = new[] { Box<Collider>("goal", 10).gameObject };
        player.ObjectEnemy = new[] { Box<Collider>("enemy", 20).gameObject };
        Box<Collider>("rock", 30);
        player.NextSceneA = Fade("Goal");
        player.NextSceneB = Fade("Lost");
        bool[] Shown() => new[] { player.NextSceneA.GetComponent<Image>().enabled, player.NextSceneB.GetComponent<Image>().enabled };
        // The player is placed on the rock, the goal, then the enemy: the rock shows nothing, the
        // goal shows the A fade, and the later enemy contact must not show B.
        foreach (float z in new[] { 30f, 10f, 20f })
        {
            player.transform.position = new Vector3(0, 0, z);
            Engine.Frame();
            Assert.Equal(new[] { z != 30, false }, Shown());
        }
        // After 1.1 s the goal's scene, Goal, is the active one.
        Run(1.1f);
        Assert.Equal("Goal", Active);
    }

    [Fact]
    public void ClickRayRunsTheNearestClickedObjectOnly()
    {
        var cam = Add<ClickObject_Ray>("cam");
        cam.gameObject.tag = "MainCamera";
        cam.gameObject.AddComponent<Camera>();
        var near = Box<ClickObject_Object>("near", 5);
        var far = Box<ClickObject_Object>("far", 10);
        near.FlagDestroy = far.FlagDestroy = true;
        // A press at the default mouse position destroys neither box.
        Input.Press(KeyCode.Mouse0);
        Engine.Frame();
        Assert.True(near && far);
        // The button is released for a frame so the next press counts as a new click.
        Input.Release(KeyCode.Mouse0);
        Engine.Frame();
        // Pressed at this position, only near, the first collider along the ray at z 5, is
        // destroyed; far at z 10 remains.
        Input.mousePosition = new Vector3(960, 540, 0);
        Input.Press(KeyCode.Mouse0);
        Engine.Frame();
        Assert.True(!near && far);
    }

    [Fact]
    public void RayGunArmsATargetInRangeThatSpawnsAndGoesAfterTimer()
    {
        var gun = Add<Shooting_Ray_Gun>("gun");
        var target = Box<Shooting_Ray_TargetTimer>("target", 2);
        target.transform.localEulerAngles = new Vector3(0, 30, 0);
        target.Timer = 1;
        target.prefabObject = new GameObject("spark");
        Engine.Frame();
        // The gun's default Distance does not reach the target at z 2; raising it to 3 arms the
        // target.
        Assert.False(target.Flag);
        gun.Distance = 3;
        Run(0.9f);
        // Once armed with Timer 1, the target still exists at 0.9 s and is gone by 1.1 s, leaving
        // a spark at its position and with its 30 degree turn.
        Assert.True(target && target.Flag);
        Run(0.2f);
        Assert.False(target);
        Transform spark = GameObject.Find("spark(Clone)").transform;
        Near(new Vector3(0, 0, 2), spark.position);
        Near(new Vector3(0, 30, 0), spark.eulerAngles);
    }

    [Fact]
    public void ParticleHitsWearDownATargetUntilTheScenesChange()
    {
        var parent = new GameObject("parent").transform;
        var target = Box<Shooting_Particle_Target>("target", 3);
        target.transform.SetParent(parent);
        target.prefabObject = new GameObject("debris");
        target.FlagChild = true;
        var particle = Add<Shooting_Particle_Particle>("particle");
        particle.AttackPoint = 60;
        particle.prefabObject = new GameObject("spark");
        // StrParent.This is reached by name with Set; with it, the spark is parented to the hit
        // target.
        Set(particle, "strParent", Shooting_Particle_Particle.StrParent.This);
        var targets = Add<Shooting_Particle_Targets>();
        targets.Targets = new[] { target.gameObject };
        targets.NextSceneA = Fade("Won");
        targets.WaitTime = 0.5f;
        Engine.Frame();
        particle.gameObject.SendMessage("OnParticleCollision", target.gameObject);
        Engine.Frame();
        // One hit of AttackPoint 60 leaves 40, so the target started at 100; the second hit brings
        // it below zero and destroys it.
        Assert.Equal(40, target.HitPoint);
        Assert.Equal(target.transform, GameObject.Find("spark(Clone)").transform.parent);
        particle.gameObject.SendMessage("OnParticleCollision", target.gameObject);
        Engine.Frame();
        Assert.False(target);
        // With FlagChild set, the debris is placed under the target's parent.
        Assert.Equal(parent, GameObject.Find("debris(Clone)").transform.parent);
        Run(0.25f);
        // With the only target gone, a single coroutine is running, and the Won scene loads after
        // the wait and fade.
        Assert.Equal(1, Coroutines);
        Run(1.35f);
        Assert.Equal("Won", Active);
    }

    [Fact]
    public void ControllerInTriggerOrCollitionModeRunsItsListsWhenABodyEnters()
    {
        foreach (var mode in new[] { GameObjectController.FCT.Trigger, GameObjectController.FCT.Collition })
        {
            Engine.Reset();
            var gate = Box<GameObjectController>("gate", 0);
            gate.FlagStart = false;
            // The gate collider is a trigger only in Trigger mode, so each mode is tested with its
            // matching kind of contact.
            gate.GetComponent<Collider>().isTrigger = mode == GameObjectController.FCT.Trigger;
            Set(gate, "FlagCollisionTrigger", mode);
            var door = new GameObject("door");
            gate.A_ArraySetActiveFalse = new[] { door };
            var body = Box<Rigidbody>("body", -3);
            // The body starts 3 units from the gate, moving toward it at 2 units per second; the
            // door is still active at 0.5 s and must be off by 1.1 s.
            body.velocity = new Vector3(0, 0, 2);
            Run(0.5f);
            Assert.True(door.activeSelf);
            Run(0.6f);
            Assert.False(door.activeSelf);
        }
    }
}
