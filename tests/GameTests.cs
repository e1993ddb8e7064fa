/*
 * Drives the game's scenes through text commands to Player.Command and checks the printed log and
 * the state of named objects afterwards. Play captures everything written to the console while the
 * commands run, so tests search it for lines such as "scene ...", "ad: ..." or "playing". Show,
 * Place and Near read state back by object name. GameManager.Instance and LoadingScene.SceneNumber
 * are static and carry over between tests, so a test that depends on them sets them before
 * loading. Game time moves through "wait" commands, and each check rests on the sum of waits
 * before it.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The scenes, played through the player's commands, then the rules they rest on.</summary>
public class GameTests
{
    /// <summary>Runs the player's commands and returns what the game printed.</summary>
    private static string Play(params string[] commands)
    {
        // Console output goes to a StringWriter for the duration of the commands, so the returned
        // string holds only what these commands printed.
        var printed = new StringWriter();
        var console = Console.Out;
        Console.SetOut(printed);
        try
        {
            foreach (var command in commands) Player.Command(command);
        }
        finally
        {
            // Restoring in finally keeps later tests writing to the real console even if a command
            // throws.
            Console.SetOut(console);
        }
        return printed.ToString();
    }

    /// <summary>
    /// Show returns the game's printed description of one object, which the tests search for
    /// fragments like "sprite on", "collider off", "scale (0, 0, 0)" or "playing".
    /// </summary>
    private static string Show(string name) => Play("show " + name);

    private static Transform Place(string name) => GameObject.Find(name).transform;

    private static void Near(float x, float y, string name)
    {
        var position = Place(name).position;
        // The tolerance is 0.05 on x and y, and z is ignored. For example, Near(0, 0.83f, ...)
        // passes at y 0.86 and fails at y 0.89.
        Assert.True(Math.Abs(position.x - x) < 0.05f && Math.Abs(position.y - y) < 0.05f, name + " stands at " + position);
    }

    [Fact]
    public void MainMenuBlinksSparklesSwingsAndPlays()
    {
        // At 2.1 seconds the eyes are closed, the sound plays and the name is tilted. One more
        // second reopens the eyes and ends the sound.
        var printed = Play("load Main", "wait 2.1");
        Assert.Contains("ad: banner BottomCenter", printed);
        Assert.Contains("sprite off", Show("close_eyes"));
        Assert.Contains("playing", Show("Gud"));
        Assert.NotEqual(0f, Place("name").localEulerAngles.z);
        Play("wait 1");
        Assert.DoesNotContain("playing", Show("Gud"));
        Assert.Contains("sprite on", Show("close_eyes"));

        // Both taps run in one Play call, so this only shows that at least one of them opened a
        // URL on that store.
        Assert.Contains("open URL https://play.google.com/", Play("tap RateUs", "tap MoreFun"));
        Play("tap Play");
        Assert.Contains("playing", Show("click"));
        Assert.Contains("playing", Show("Gud"));
        // The tap sets the number at once, but the loading scene only appears after the short wait
        // on the next line.
        Assert.Equal(1, LoadingScene.SceneNumber);
        Assert.Contains("scene LoadingScene", Play("wait 0.1"));
    }

    [Fact]
    public void LoadingScreenFillsForFiveSecondsThenOpensItsScene()
    {
        // Number 2 leads to Scene2 with no ad, which isolates the bar timing from any ad output.
        LoadingScene.SceneNumber = 2;
        var printed = Play("load LoadingScene", "wait 2");
        var bar = GameObject.Find("LoadingBar").GetComponent<Image>();
        var percentage = GameObject.Find("percentageText").GetComponent<Text>();
        // After 2 of 5 seconds the fill should be about 2 / 5 = 0.4. The range allows for frame
        // steps.
        Assert.InRange(bar.fillAmount, 0.38f, 0.43f);
        // At 4.8 seconds the scene has not opened, and by 5.2 seconds it has, which bounds the
        // switch near five seconds.
        printed += Play("wait 2.8");
        Assert.DoesNotContain("scene Scene2", printed);
        printed += Play("wait 0.4");
        Assert.Equal(1f, bar.fillAmount);
        Assert.Equal("100", percentage.text);
        Assert.Contains("scene Scene2", printed);
        Assert.DoesNotContain("ad: ", printed);

        LoadingScene.SceneNumber = 1;
        // For number 1 the interstitial is not shown by 3.9 seconds but is shown by 4.1, so it
        // fires near the four-second mark, before the scene opens.
        Assert.DoesNotContain("ad: interstitial", Play("load LoadingScene", "wait 3.9"));
        Assert.Contains("ad: interstitial", Play("wait 0.2"));
    }

    [Theory]
    [InlineData(0, "Main", null)]
    [InlineData(11, "Scene11", "ad: unity ad")]
    [InlineData(15, "Scene17", null)]
    [InlineData(23, null, null)]
    public void LoadingScreenMapsItsNumberToASceneAndAnAd(int number, string scene, string ad)
    {
        LoadingScene.SceneNumber = number;
        var printed = Play("load LoadingScene", "wait 5.5");
        // Loading the LoadingScene itself prints a "scene" line, so the last such line is the one
        // the loading screen chose.
        var opened = printed.Split('\n').Where(line => line.StartsWith("scene ")).Last().Trim();
        // A number with no mapped scene leaves "scene LoadingScene" as the last line. Example: 23
        // expects that, while 15 maps to Scene17 rather than Scene15.
        Assert.Equal("scene " + (scene ?? "LoadingScene"), opened);
        if (scene == null)
        {
            // With no scene to open, the bar still completes: the text reads 100 and the fill
            // reaches 1.
            Assert.Contains("text \"100\"", Show("percentageText"));
            Assert.Contains("fill 1", Show("LoadingBar"));
        }
        if (ad != null) Assert.Contains(ad, printed);
        else Assert.False(printed.Contains("ad: interstitial") || printed.Contains("ad: unity ad"), printed);
    }

    [Fact]
    public void BackgroundMusicLivesAcrossLoadsAndReopeningMainKeepsOneCopy()
    {
        // Play sets number 1, and six seconds cover the five-second loading screen, so Scene1
        // opens with the music object still alive.
        Assert.Contains("scene Scene1", Play("load Main", "tap Play", "wait 6"));
        Assert.Contains("playing", Show("bgSound"));
        // Main is reloaded directly, which would create the music object again if the existing
        // copy did not prevent it.
        SceneManager.LoadScene("Main");
        Play("wait 0.1");
        Assert.Contains("playing", Show("bgSound"));
        UnityEngine.Object.Destroy(GameObject.Find("bgSound"));
        Play("wait 0.1");
        // After destroying one bgSound, Find returns null, which shows that only one copy existed
        // after the reload.
        Assert.Null(GameObject.Find("bgSound"));
    }

    [Theory]
    [InlineData("Scene1", "Button1", 2, null)]
    [InlineData("Scene2", "Button2", 3, null)]
    [InlineData("Scene3", "Button3", 4, null)]
    [InlineData("Scene4", "Button4", 5, "ad: banner BannerBottomCenter")]
    [InlineData("Scene5", "Button5", 6, "ad: banner BannerBottomRight")]
    [InlineData("Scene7", "Button7", 8, null)]
    [InlineData("Scene8", "Button8", 9, null)]
    [InlineData("Scene9", "Button9", 10, null)]
    [InlineData("Scene14", "Button14", 15, "ad: banner Bottom")]
    [InlineData("Scene18", "Button18", 17, null)]
    [InlineData("Scene20", "Button20", 19, null)]
    [InlineData("Scene21", "Button21", 20, null)]
    [InlineData("Scene22", "Button22", 21, "ad: banner Bottom")]
    [InlineData("Scene23", "Button23", 22, null)]
    [InlineData("Scene24", "Button24", 0, null)]
    public void IntroButtonOpensTheLoadingScreenForTheNextNumber(string scene, string button, int next, string banner)
    {
        // The -1 is outside every expected value, so the equality check proves the button wrote
        // the number.
        LoadingScene.SceneNumber = -1;
        var printed = Play("load " + scene, "tap " + button, "wait 0.1");
        Assert.Equal(next, LoadingScene.SceneNumber);
        Assert.Contains("scene LoadingScene", printed);
        // Appending the newline makes "ad: banner Bottom" match only that exact line and not "ad:
        // banner BottomCenter".
        if (banner != null) Assert.Contains(banner + Environment.NewLine, printed);
        else Assert.DoesNotContain("ad: banner", printed);
    }

    [Fact]
    public void IntroScreenResetsItsCountersAndBlinks()
    {
        // A nonzero basket count shows that loading the intro screen resets it.
        GameManager.Instance.basketCount = 4;
        Play("load Scene2", "wait 2.1");
        Assert.Equal(0, GameManager.Instance.basketCount);
        Assert.Contains("sprite off", Show("close_eyes2"));
        Play("wait 0.8");
        Assert.Contains("sprite on", Show("close_eyes2"));
    }

    [Theory]
    [InlineData("Scene3", "Button3")]
    [InlineData("Scene23", "Button23")]
    public void WheelsTurnTheBodyDrivesInThenTheButtonRises(string scene, string button)
    {
        Play("load " + scene, "wait 1");
        Assert.NotEqual(0f, Place("wheel4").localEulerAngles.z);
        // At 12.5 seconds the button is still parked at y -6. By 15 seconds the body stops at x
        // 23.73 and the button has risen to 0.83.
        Play("wait 11.5");
        Near(0, -6, button);
        Play("wait 2.5");
        Near(23.73f, -0.12f, "body");
        Near(0, 0.83f, button);
    }

    [Fact]
    public void CountdownRunsToItsFirstValueAtOrUnderZeroWhileTimerCountIsOne()
    {
        // The countdown runs only when timerCount is 1 and b_timer is true.
        GameManager.Instance.timerCount = 1;
        GameManager.Instance.b_timer = true;
        Play("load Scene14", "wait 5");
        // After 5 seconds the label reads "00 :4". Seconds are printed without a leading zero.
        Assert.Contains("text \"00 :4\"", Show("text11"));
        Play("wait 6");
        var countdown = GameObject.Find("Main Camera").GetComponent<scene14_main>();
        // The countdown stops on the first frame whose value is at or under zero, so a lies at
        // most one frame time below zero.
        Assert.InRange(countdown.a, -FrameLoop.FrameTime, 0f);
        Assert.False(GameManager.Instance.b_timer);
        Assert.Contains("text \"00 :0\"", Show("text11"));
    }

    [Theory]
    [InlineData(0, "01 :10")]
    [InlineData(2, "00 : 00")]
    public void CountdownStandsStillUnlessTimerCountIsOne(int timerCount, string shown)
    {
        GameManager.Instance.timerCount = timerCount;
        GameManager.Instance.b_timer = true;
        Play("load Scene14", "wait 1");
        // A timerCount of 0 shows "01 :10" and a timerCount of 2 shows "00 : 00". Neither changes
        // the label or clears b_timer.
        Assert.Contains("text \"" + shown + "\"", Show("text11"));
        Assert.True(GameManager.Instance.b_timer);
    }

    [Theory]
    [InlineData("Scene7", 0.02f)]
    [InlineData("Scene8", 0f)]
    public void MachineButtonsSlideToTheirPlace(string scene, float y)
    {
        Play("load " + scene, "wait 1");
        // The button starts right of x 0.5 and slides in over the next four seconds.
        Assert.True(Place("btnOn").position.x > 0.5f);
        Play("wait 4");
        Near(0.01f, y, "btnOn");
        if (scene == "Scene8") Near(0, 0, "offMachine1");
    }

    [Fact]
    public void DraggedObjectFollowsThePointerAndSnapsBack()
    {
        Play("load Scene6");
        var drag = GameObject.Find("fishB").GetComponent<Drag>();
        // These counters and the position list record each event the drag raises during one drag
        // command.
        int downs = 0, ups = 0;
        var moves = new System.Collections.Generic.List<Vector3>();
        drag.ActionDownEvent += () => downs++;
        drag.ActionMoveEvent += () => moves.Add(drag.transform.position);
        drag.ActionUpEvent += () => ups++;
        Play("drag fishB hand2");
        Assert.Equal(1, downs);
        Assert.Equal(1, ups);
        // The drag raises 15 moves. The eighth lies between the start x of 4.5 and the target, and
        // the last is at the origin, where hand2 is. After release the object returns to (4.5, 2).
        Assert.Equal(15, moves.Count);
        Assert.True(moves[7].x < 4.5f && moves[7].x > 0f);
        Assert.True(moves.Last().magnitude < 0.01f);
        Near(4.5f, 2, "fishB");
        Assert.True(Cursor.visible);
    }

    [Fact]
    public void LeverRunsTheLineUntilTheCoconutStopsAndLeverOnStopsTheWheels()
    {
        Play("load Scene6", "tap leverOff", "wait 2");
        Assert.Contains("sprite off", Show("leverOff"));
        Assert.Contains("sprite on", Show("hand1"));
        Assert.Contains("sprite on collider on", Show("leverOn"));
        // The line's stopping x is recorded so the next second can show that it stays put while
        // the wheels keep turning.
        var stopped = Place("line").position.x;
        Assert.True(stopped > -6f);
        var wheel = Place("wheel (18)");
        var turning = wheel.localEulerAngles.z;
        Play("wait 1");
        Assert.Equal(stopped, Place("line").position.x);
        Assert.NotEqual(turning, wheel.localEulerAngles.z);

        // Tapping leverOn swaps the hint and the lever sprites and stops the wheels, which the
        // unchanged angle after one second confirms.
        Play("tap leverOn", "wait 0.2");
        Assert.Contains("sprite off", Show("hand1"));
        Assert.Contains("sprite on", Show("leverOff"));
        var still = wheel.localEulerAngles.z;
        Play("wait 1");
        Assert.Equal(still, wheel.localEulerAngles.z);

        // leverOff accepts a tap again after leverOn, then turns its own sprite and collider off.
        Assert.DoesNotContain("takes no taps", Play("tap leverOff"));
        Assert.Contains("sprite off collider off", Show("leverOff"));
    }

    [Fact]
    public void TapOnAnObjectWhoseColliderIsOffDoesNothing()
    {
        // A tap on an object with its collider off prints "takes no taps" and leaves the hint and
        // the lever unchanged.
        Assert.Contains("leverOn takes no taps", Play("load Scene6", "tap leverOn", "wait 0.5"));
        Assert.Contains("sprite on", Show("hand1"));
        Assert.Contains("sprite off collider off", Show("leverOn"));
    }

    [Fact]
    public void FishDroppedOnTheStopperShowsTheFishThenTheHint()
    {
        Play("load Scene6", "drag fishB stoper11");
        // The drop swaps fishB for fish and plays the hit sound at once. The hint and the next
        // colliders follow after about two seconds.
        Assert.Contains("sprite off", Show("fishB"));
        Assert.Contains("sprite on", Show("fish"));
        Assert.Contains("playing", Show("Hit1"));
        Assert.Contains("sprite off", Show("hand2"));
        Play("wait 2.1");
        Assert.Contains("sprite on", Show("hand2"));
        Assert.Contains("collider on", Show("top"));
        Assert.Contains("collider off", Show("stoper11"));
    }

    [Fact]
    public void LastInstrumentPeelsItsPieceThenLeavesForTheHintAndBtnOff()
    {
        // The last instrument shows the hint without changing handCount, which stays 0.
        GameManager.Instance.handCount = 0;
        Play("load Scene6", "drag instrument4 3", "wait 17");
        Assert.Contains("scale (0, 0, 0)", Show("3"));
        Assert.Contains("scale (1, 1, 1)", Show("test12"));
        // After peeling, instrument4 leaves to (-24.01, -50.01) and its piece's scale drops to
        // zero.
        Near(-24.01f, -50.01f, "instrument4");
        Assert.Contains("sprite on", Show("hand"));
        Assert.Contains("collider on", Show("btnOff"));
        Assert.Equal(0, GameManager.Instance.handCount);
    }

    [Fact]
    public void OtherInstrumentLeavesWithoutTheHint()
    {
        GameManager.Instance.handCount = 0;
        Play("load Scene6", "drag instrument3 3", "wait 12");
        Assert.Contains("scale (1, 1, 1)", Show("test9"));
        Near(-18.01f, -40.01f, "instrument3");
        Assert.Contains("sprite off", Show("hand"));
        Assert.Contains("collider off", Show("btnOff"));

        // The next coconut's piece 3 stands where the peeled one went; the next tool peels the one it touches.
        var next = new GameObject("3");
        // The new piece needs a collider for the drop on "3" to register on it.
        next.AddComponent<BoxCollider>();
        next.transform.position = Place("3").position;
        Play("drag instrument2 3", "wait 11");
        // Only the new piece shrinks, which shows the tool peels whichever piece it touched.
        Assert.Equal(Vector3.zero, next.transform.localScale);
    }

    [Fact]
    public void OilOnTheStopperCooksTheFishAndBringsTheKnife()
    {
        // The oil drop starts the steam and shows the fish at once. Later waits reveal the slices,
        // then return the oil and bring in the knife.
        Play("load Scene24", "drag istrumentOil stoper12");
        Assert.Contains("playing", Show("Steam"));
        Assert.Contains("sprite on", Show("fish"));
        Play("wait 2.6");
        Assert.Contains("sprite off", Show("fish"));
        foreach (var slice in new[] { "f11", "f22", "f33", "f44" }) Assert.Contains("sprite on", Show(slice));
        Play("wait 5.5");
        Near(-3.98f, 0.19f, "istrumentOil");
        // On return the oil bottle is drawn at sorting order 7.
        Assert.Equal(7, GameObject.Find("istrumentOil").GetComponent<SpriteRenderer>().sortingOrder);
        Near(3.2f, -1.34f, "knife");
        Assert.Contains("collider on", Show("knife"));
        Assert.Contains("sprite on", Show("hand4"));
    }

    [Fact]
    public void ThreeKnifeDropsCutInOrderThenArmTheFeeding()
    {
        // The eight-second wait lets the oil sequence finish before the knife is dropped. Each
        // knife drop replaces one slice and reveals the next.
        Play("load Scene24", "drag istrumentOil stoper12", "wait 8", "drag knife stoper12", "wait 7");
        Assert.Contains("sprite off", Show("f44"));
        Assert.Contains("sprite on", Show("f444"));
        Assert.Contains("sprite on", Show("f33"));
        Play("drag knife stoper12", "wait 5.5");
        Assert.Contains("sprite on", Show("f333"));
        Assert.Contains("sprite on", Show("f22"));
        Assert.Contains("sprite off", Show("hand5"));
        Play("drag knife stoper12", "wait 8.5");
        Assert.Contains("sprite off", Show("f22"));
        Assert.Contains("sprite on", Show("f222"));
        // After three drops knifeCount is 3, feeding is armed through colliderEat and f11, and the
        // stopper's collider is off.
        Assert.Equal(3, GameManager.Instance.knifeCount);
        Assert.Contains("sprite on", Show("hand5"));
        Assert.Contains("collider on", Show("colliderEat"));
        Assert.Contains("collider on", Show("f11"));
        Assert.Contains("collider off", Show("stoper12"));
    }

    [Fact]
    public void SlicesGoToTheMouthInTurnThenTheButtonRises()
    {
        Play("load Scene24", "drag istrumentOil stoper12", "wait 8");
        // Setting knifeCount to 2 makes the next knife drop the final cut, which skips the first
        // two.
        GameManager.Instance.knifeCount = 2;
        Play("drag knife stoper12", "wait 8.5", "drag f11 colliderEat", "wait 6.5");
        Assert.Contains("scale (0, 0, 0)", Show("f11"));
        Assert.Contains("collider off", Show("f333"));
        Play("drag f222 colliderEat", "wait 3.5", "drag f333 colliderEat", "wait 6.5");
        Assert.Contains("scale (0, 0, 0)", Show("f333"));
        // With three slices eaten the button is still parked. The fourth raises it and starts the
        // fan.
        Near(0, -6, "Button24");
        Play("drag f444 colliderEat", "wait 7.5");
        Assert.Contains("scale (0, 0, 0)", Show("f444"));
        Near(0, 0.83f, "Button24");
        Assert.Contains("playing", Show("fan"));
    }

    [Fact]
    public void WaterOnTheMudHidesIt()
    {
        var printed = Play("load Scene6", "drag water mud1p");
        // The trailing newline requires the whole line to read exactly "Particles Collide".
        Assert.Contains("Particles Collide" + Environment.NewLine, printed);
        Assert.Contains("sprite off", Show("mud1p"));
    }
}
