/*
 * Drives the game scripts through the stub engine loop, loading levels with Program.Build and
 * feeding frames, triggers, keys, axes and clock steps by hand. Before each test the constructor
 * resets the static flags that persist between loads. Engine.time is never reset, so tests only
 * add to it and measure delays from wherever it stands; Load clears pending coroutines, so none
 * carry over. Assertions check levels, statics, positions and animation names after a given number
 * of frames.
 */
using UnityEngine;
using Xunit;

// The scripts run through the stand-in's loop in the levels that the example builds.
// They share static state: the tests are in one class, so they run one at a time, and each starts from the state the game starts in.
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this runs before each one.
    /// </summary>
    public GameTests()
    {
        Engine.build = Program.Build;
        Engine.quit = false;
        roomLauncher.inTransition = false;
        roomComplete.startRoom = false;
        spawnPoint.gameStarted = false;
        endGame.end = false;
        // Marks all fourteen rooms as not complete.
        Complete(0);
        // A key left in before by the last frame of an earlier test would make GetKeyDown false
        // for that key on this test's first frame.
        Input.before.Clear();
    }

    /// <summary>
    /// Sets the static fields completeroom01 to completeroom14, true up to last; Complete(7) gives
    /// 01–07 true and 08–14 false.
    /// </summary>
    private static void Complete(int last)
    {
        for (int i = 1; i <= 14; i++)
            typeof(paintingUnlock).GetField(string.Format("completeroom{0:00}", i)).SetValue(null, i <= last);
    }

    /// <summary>
    /// Frame clears held at its end, so these keys are down for this one frame only.
    /// </summary>
    private static void Frame(params string[] keys)
    {
        Input.held.UnionWith(keys);
        Engine.Frame();
    }

    /// <summary>
    /// The player side is whatever active object is tagged Player; in the hall, that is the
    /// instantiated copy.
    /// </summary>
    private static void Enter(string name, bool enter = true)
    {
        Engine.Trigger(GameObject.FindWithTag("Player"), GameObject.Find(name), enter);
        Engine.Frame();
    }

    private static void AssertNear(Vector3 expected, Vector3 actual)
    {
        // Compared to three decimal places.
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
        Assert.Equal(expected.z, actual.z, 3);
    }

    [Fact]
    public void PaintingLaunchesItsRoomAfterTheTransition()
    {
        Engine.Load("museum_hall03");
        GameObject camera = GameObject.Find("Main Camera");
        Enter("painting03");
        Assert.True(roomLauncher.inTransition);
        Assert.Equal("LaunchTransitionIn", camera.animation.playing);
        // At 1.5 seconds after the trigger the level is still the hall; by 2 seconds the level has
        // changed to room03. LoadLevel takes effect at the end of that same Frame.
        Engine.time += 1.5f;
        Frame();
        Assert.Equal("museum_hall03", Engine.level);
        Engine.time += 0.5f;
        Frame();
        Assert.Equal("room03", Engine.level);
    }

    [Fact]
    public void LaunchIsGivenUpWhenThePlayerLeavesTheTrigger()
    {
        Engine.Load("museum_hall03");
        Enter("painting02");
        // Leaving before the delay is over is expected to cancel the launch, even after 2 seconds
        // pass.
        Enter("painting02", false);
        Engine.time += 2;
        Frame();
        Assert.Equal("museum_hall03", Engine.level);
        Assert.False(roomLauncher.inTransition);
        Assert.Equal("LaunchTransitionOut", GameObject.Find("Main Camera").animation.playing);
    }

    [Fact]
    public void TriggerWithNoRoomTagLaunchesNothing()
    {
        Engine.Load("museum_hall03");
        Enter("End");
        Engine.time += 2;
        Frame();
        Assert.Equal("museum_hall03", Engine.level);
        Assert.False(roomLauncher.inTransition);
        Assert.Null(GameObject.Find("Main Camera").animation.playing);
    }

    [Fact]
    public void RoomStartEndsTheTransition()
    {
        // Set as if arriving from a launch.
        roomLauncher.inTransition = true;
        Engine.Load("room03");
        Assert.True(roomComplete.startRoom);
        Frame();
        Assert.False(roomLauncher.inTransition);
        Assert.False(roomComplete.startRoom);
        Assert.Equal("LaunchTransitionOut", GameObject.Find("Main Camera").animation.playing);
    }

    [Fact]
    public void EscapeLeavesARoomAndItsExitCompletesIt()
    {
        roomLauncher.roomID = "room05";
        Engine.Load("room05");
        Frame("escape");
        Assert.Equal("museum_hall03", Engine.level);
        Assert.False(paintingUnlock.completeroom05);
        roomLauncher.roomID = "room05";
        Engine.Load("room05");
        Enter("Exit");
        Assert.True(paintingUnlock.completeroom05);
        Assert.Equal("museum_hall03", Engine.level);
    }

    [Fact]
    public void HallSpawnsAtTheEntranceThenBesideThePaintingJustPlayed()
    {
        roomLauncher.roomID = "room03";
        Engine.Load("museum_hall03");
        // gameStarted is false from the constructor, so the first hall load is expected at the
        // entrance even with roomID set; the second is expected beside painting03, facing -z.
        AssertNear(new Vector3(26.43328f, 1.260133f, 0.1834069f), GameObject.FindWithTag("Player").transform.position);
        roomLauncher.roomID = "room03";
        Engine.Load("museum_hall03");
        Transform player = GameObject.FindWithTag("Player").transform;
        AssertNear(new Vector3(-7.26992f, 1.260133f, 6.61385f), player.position);
        AssertNear(new Vector3(0, 0, -1), player.forward);
    }

    [Fact]
    public void CompletedPaintingsHideAndTheFirstSevenOpenTheEnd()
    {
        Complete(7);
        Engine.Load("museum_hall03");
        // Taken before the frame because Find skips inactive objects, and GameEnd is expected to
        // turn inactive.
        GameObject gameEnd = GameObject.Find("GameEnd");
        Frame();
        Assert.False(GameObject.Find("painting07").renderer.enabled);
        Assert.True(GameObject.Find("painting08").renderer.enabled);
        Assert.False(gameEnd.active);
    }

    [Fact]
    public void EndStaysWhileAnyOfTheFirstSevenIsShown()
    {
        Complete(14);
        paintingUnlock.completeroom07 = false;
        Engine.Load("museum_hall03");
        Frame();
        Assert.True(GameObject.Find("painting07").renderer.enabled);
        Assert.True(GameObject.Find("GameEnd").active);
    }

    [Fact]
    public void EndTriggerQuitsAfterThreeSeconds()
    {
        Engine.Load("museum_hall03");
        Enter("End");
        Assert.True(endGame.end);
        // The quit is expected after 2.5 seconds but no later than 3 seconds.
        Engine.time += 2.5f;
        Frame();
        Assert.False(Engine.quit);
        Engine.time += 0.5f;
        Frame();
        Assert.True(Engine.quit);
    }

    [Fact]
    public void EscapeQuitsInTheHall()
    {
        Engine.Load("museum_hall03");
        Frame("escape");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void EscapeDoesNotQuitDuringALaunch()
    {
        Engine.Load("museum_hall03");
        Enter("painting01");
        Frame("escape");
        Assert.False(Engine.quit);
    }

    [Fact]
    public void NumberKeysAndEscapeChangeLevel()
    {
        Engine.Load("room03");
        Frame("1");
        Assert.Equal("wireMaze_V2", Engine.level);
        Frame("escape");
        Assert.Equal("museum_hall03", Engine.level);
    }

    [Fact]
    public void FlyCameraSwitchesMovesChangesSpeedAndBringsThePlayer()
    {
        Engine.Load("room03");
        GameObject fly = GameObject.Find("FlyCam");
        GameObject camera = GameObject.Find("Main Camera");
        flyingCamera script = fly.GetComponent<flyingCamera>();
        // After F12 the fly camera is expected at the main camera's position, the origin, not at
        // (5, 5, 5).
        fly.transform.position = new Vector3(5, 5, 5);
        Frame("F12");
        Assert.False(camera.active);
        AssertNear(new Vector3(0, 0, 0), fly.transform.position);
        Input.axes["Vertical"] = 1;
        Input.axes["Horizontal"] = 1;
        Frame("E");
        // Axes are cleared after each frame, so the following Q frame is expected to change only
        // y, from 0.25 to 0.
        AssertNear(new Vector3(-0.5f, 0.25f, -0.5f), fly.transform.position);
        Frame("Q");
        AssertNear(new Vector3(-0.5f, 0, -0.5f), fly.transform.position);
        Frame("LeftControl");
        Assert.Equal(0.25f, script.flySpeed);
        Frame("M");
        AssertNear(fly.transform.position, GameObject.FindWithTag("Player").transform.position);
    }

    [Fact]
    public void ReleasingShiftOrControlGivesTheSpeedBack()
    {
        Engine.Load("room03");
        flyingCamera script = GameObject.Find("FlyCam").GetComponent<flyingCamera>();
        Frame("LeftShift", "RightControl");
        Assert.True(script.shift && script.ctrl);
        Assert.Equal(0.25f, script.flySpeed);
        Frame();
        Assert.False(script.shift || script.ctrl);
        Assert.Equal(0.5f, script.flySpeed);
    }

    [Fact]
    public void F12TwiceSwitchesBack()
    {
        Engine.Load("room03");
        GameObject camera = GameObject.Find("Main Camera");
        GameObject fly = GameObject.Find("FlyCam");
        Frame("F12");
        // The empty frame releases F12, so the second press is new to GetKeyDown.
        Frame();
        Frame("F12");
        Assert.True(camera.active);
        Assert.False(fly.active);
        Assert.False(fly.GetComponent<flyingCamera>().isEnabled);
    }

    [Fact]
    public void FreeCameraRisesAndSinks()
    {
        Engine.Load("room03");
        Transform camera = GameObject.Find("Main Camera").transform;
        // GetButton reads held keys, so up and down are held like keys.
        Frame("up");
        AssertNear(new Vector3(0, 0.1f, 0), camera.position);
        Frame("down");
        AssertNear(new Vector3(0, 0, 0), camera.position);
    }

    [Fact]
    public void HerbTurnsToThePlayer()
    {
        Engine.Load("room03");
        GameObject.FindWithTag("Player").transform.position = new Vector3(3, 0, 0);
        Frame();
        // With the player at (3, 0, 0), the herb is expected to face +x.
        AssertNear(new Vector3(1, 0, 0), GameObject.Find("Herb").transform.forward);
        // Frozen, it stays upright when the player stands higher.
        GameObject.FindWithTag("Player").transform.position = new Vector3(0, 1.26f, 3);
        Frame();
        AssertNear(new Vector3(0, 0, 1), GameObject.Find("Herb").transform.forward);
    }

    [Fact]
    public void CameraDrawsInWireframeDuringItsRenderOnly()
    {
        Engine.Load("room03");
        Frame();
        // The stub copies GL.wireframe between OnPreRender and OnPostRender. The main camera is
        // expected to draw in wireframe, while GL.wireframe is off again after the frame.
        Assert.True(GameObject.Find("Main Camera").camera.wireframe);
        Assert.False(GameObject.Find("FlyCam").camera.wireframe);
        Assert.False(GL.wireframe);
    }
}
