/*
 * Checks the object, time and input components: each test wires a component's arrays to the shared
 * objects a, b and c, advances with Engine.Frame or Run, and checks which objects were destroyed,
 * deactivated or activated. A destroyed object tests false through the implicit bool conversion,
 * which is how the assertions read destruction. Key and mouse input are simulated with Input.Press
 * and Input.Release.
 */
using UnityEngine;
using Xunit;

/// <summary>Objects, time and input.</summary>
public class ObjectsTests : Scene
{
    readonly GameObject a, b, c;

    /// <summary>
    /// xUnit builds a new instance for each test, so a, b and c are fresh, active objects every
    /// time.
    /// </summary>
    public ObjectsTests()
    {
        a = new GameObject("a");
        b = new GameObject("b");
        c = new GameObject("c");
    }

    [Fact]
    public void GameObjectControllerRunsItsListsAfterWaitTime()
    {
        c.SetActive(false);
        var controller = Add<GameObjectController>();
        controller.WaitTime = 1;
        controller.A_ArrayDestroy = new[] { a };
        controller.A_ArraySetActiveFalse = new[] { b };
        controller.B_ArraySetActiveTrue = new[] { c };
        // All three lists wait for WaitTime 1: nothing has changed at 0.9 s, and all of them have
        // run by 1.1 s.
        Run(0.9f);
        Assert.True(a && b.activeSelf && !c.activeSelf);
        Run(0.2f);
        Assert.True(!a && !b.activeSelf && c.activeSelf);

        var onEnable = Add<GameObjectController>();
        (onEnable.FlagStart, onEnable.FlagOnEnable, onEnable.A_ArraySetActiveTrue) = (false, true, new[] { b });
        // With FlagStart off and FlagOnEnable on, turning the object off and on again is what runs
        // the lists.
        onEnable.gameObject.SetActive(false);
        onEnable.gameObject.SetActive(true);
        Engine.Frame();
        Assert.True(b.activeSelf);
    }

    [Fact]
    public void GameObjectControllerBWaitsForItsObjectsOrChildrenToGo()
    {
        var watcher = Add<GameObjectControllerB>();
        watcher.Arrays = new[] { a, b };
        // With RemaindNum 1, the destroy list runs once only one of the two watched objects is
        // left, so destroying a sets it off within the next 0.1 s.
        watcher.RemaindNum = 1;
        watcher.A_ArrayDestroy = new[] { c };
        Run(0.5f);
        Assert.True(c);
        Object.Destroy(a);
        Run(0.1f);
        Assert.False(c);

        // With nothing to watch, the lists run at once and only once: target stays active after
        // being switched back on.
        var empty = Add<GameObjectControllerB>();
        var target = new GameObject("target");
        empty.A_ArraySetActiveFalse = new[] { target };
        Run(0.05f);
        Assert.False(target.activeSelf);
        target.SetActive(true);
        Engine.Frame();
        Assert.True(target.activeSelf);

        var parent = Add<GameObjectControllerB>("parent");
        // In Child mode the watched objects are the component's own children, and destroying its
        // only child runs the B list.
        Set(parent, "ArrayChild", GameObjectControllerB.AC.Child);
        var child = new GameObject("child");
        child.transform.SetParent(parent.transform);
        var other = new GameObject("other");
        parent.B_ArrayDestroy = new[] { other };
        Run(0.5f);
        Assert.True(other);
        Object.Destroy(child);
        Run(0.1f);
        Assert.False(other);
    }

    [Fact]
    public void ClickObjectDestroysActivatesDeactivatesThenItself()
    {
        c.SetActive(false);
        var click = Add<ClickObject_Object>();
        click.FlagDestroy = true;
        click.A_ArrayDestroy = new[] { a };
        click.B_ArraySetActiveTrue = new[] { c };
        click.A_ArraySetActiveFalse = new[] { b };
        Engine.Frame();
        // The click runs all three lists and, with FlagDestroy, removes the component's own
        // object, which tests false after the next frame.
        click.OnClick();
        Engine.Frame();
        Assert.True(!a && !b.activeSelf && c.activeSelf && !click);
    }

    [Fact]
    public void HideMenuSwapsGroupsOncePerFifthOfASecond()
    {
        var menu = Add<HideMenu>();
        menu.Group0 = new[] { a };
        menu.Group1 = new[] { b };
        b.SetActive(false);
        // Holding Space swaps the groups once; still held 0.1 s later nothing changes, and by 0.25
        // s they have swapped back.
        Input.Press(KeyCode.Space);
        Engine.Frame();
        Assert.True(!a.activeSelf && b.activeSelf);
        Run(0.1f);
        Assert.True(!a.activeSelf && b.activeSelf);
        Run(0.15f);
        Assert.True(a.activeSelf && !b.activeSelf);
        Input.Release(KeyCode.Space);
        // Hide forces group 0 off and group 1 on, whatever the current state.
        menu.Hide();
        Assert.True(!a.activeSelf && b.activeSelf);
    }

    [Fact]
    public void TouchDeleteHidesWithoutHandFlagOnKeysAndOnMouse()
    {
        // With HandFlag false, the object can no longer be found by name after one frame.
        Add<TouchDeleteScript>("hand");
        Engine.Frame();
        Assert.Null(GameObject.Find("hand"));

        StaticScript.HandFlag = true;
        var byKey = Add<TouchDeleteScript>();
        byKey.Keys = new[] { KeyCode.A };
        var byMouse = Add<TouchDeleteScript>();
        Engine.Frame();
        Assert.True(byKey.gameObject.activeSelf && byMouse.gameObject.activeSelf);
        Input.Press(KeyCode.A);
        Engine.Frame();
        // OnClickCheck hides its object only while Mouse0 is held, so this first call, with only A
        // pressed, leaves byMouse active.
        byMouse.OnClickCheck();
        Assert.True(!byKey.gameObject.activeSelf && byMouse.gameObject.activeSelf);
        Input.Press(KeyCode.Mouse0);
        byMouse.OnClickCheck();
        Assert.False(byMouse.gameObject.activeSelf);
    }

    [Fact]
    public void TimeScaleKeysSetTheScaleAndWaitsFollowIt()
    {
        Add<TimeScaleControler>();
        var controller = Add<GameObjectController>();
        controller.WaitTime = 0.5f;
        controller.A_ArrayDestroy = new[] { a };
        // Alpha5 sets the scale to 0.5, so WaitTime 0.5 takes about one second of Run time: 0.45
        // game seconds at 0.9 s, 0.55 at 1.1 s.
        Input.Press(KeyCode.Alpha5);
        Engine.Frame();
        Assert.Equal(0.5f, Time.timeScale);
        Run(0.9f);
        Assert.True(a);
        Run(0.2f);
        Assert.False(a);
        // T sets the scale to zero.
        Input.Press(KeyCode.T);
        Engine.Frame();
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void RandomSpawnerMakesOneOfItsPrefabsAtPos()
    {
        var spawner = Add<RandomSpwaner>();
        spawner.Obj = new[] { a, b };
        spawner.pos = new Vector3(1, 2, 3);
        // A second spawner with no prefabs must get through its frame without logging an error.
        Add<RandomSpwaner>();
        Assert.DoesNotContain("Error", Log(() => Engine.Frame()));
        GameObject fromA = GameObject.Find("a(Clone)"), fromB = GameObject.Find("b(Clone)");
        // Exactly one clone exists, named after its prefab with (Clone) and placed at pos.
        Assert.True(fromA ^ fromB);
        Assert.Equal(new Vector3(1, 2, 3), (fromA ? fromA : fromB).transform.position);
    }
}
