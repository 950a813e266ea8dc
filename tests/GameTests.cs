/*
 * Drives the example Host's scenes one input line at a time and then checks scene names, object
 * visibility, texts, thrown velocities and screen settings. Each test begins with Host.startScene,
 * which clears World and builds the named scene again, so tests share no objects. Because World,
 * Input and Screen are static, tests must not overlap, which the assembly attribute ensures. The
 * run helper passes each line to Host.runLine, just as the console loop does, so each line ends in
 * exactly one frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's world is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example's own scenes through its lines, as a player would.
public class GameTests
{
    static void run(params string[] lines)
    {
        foreach (string line in lines)
        {
            Host.runLine(line);
        }
    }

    /// <summary>
    /// These helpers throw NullReferenceException when the object is missing; thrownVelocity reads
    /// the first ball clone.
    /// </summary>
    static string text(string name) => Host.find(name).GetComponent<Text>().text;
    static bool shown(string name) => Host.find(name).activeSelf;
    static Vector3 thrownVelocity() => Host.find("Ball(Clone)").GetComponent<Rigidbody>().velocity;

    [Fact]
    public void HoldingAndReleasingThrowsTheBall()
    {
        Host.startScene("Game");
        // Seventeen held frames give power 51, and the release throws at speed 14.
        run("hold 17");
        Assert.Equal("51", text("PowerText"));
        Assert.Equal(new Vector3(0, 0, 14), thrownVelocity());
        Assert.False(shown("SampleBall"));
        Assert.Equal(0, Host.find("SampleBall").GetComponent<ThrowBall>().percentVelocity);
    }

    // hold N charges 3N power; power 0 keeps the prefab's own velocity, which is none.
    [Theory]
    [InlineData(0, 0)]
    [InlineData(2, 9)]
    [InlineData(3, 10)]
    [InlineData(43, 50)]
    [InlineData(67, 70)]
    public void ThePowerTierSetsTheSpeed(int frames, float speed)
    {
        // Under the 3N rule the rows are powers 0, 6, 9, 129 and 201.
        Host.startScene("Game");
        run("hold " + frames);
        Assert.Equal(new Vector3(0, 0, speed), thrownVelocity());
    }

    [Fact]
    public void TheHoopScoresAndThePanelReturnsTheBall()
    {
        Host.startScene("Game");
        // hold 1 first creates a clone for enter to act on; HoopCollider (2) is the object with
        // Points.
        run("hold 1", "enter HoopCollider (2)");
        Assert.Equal("1", text("ScoreText"));
        // Entering Panel destroys the clone and shows the sample ball again.
        run("enter Panel");
        Assert.Null(Host.find("Ball(Clone)"));
        Assert.True(shown("SampleBall"));
    }

    [Fact]
    public void AnotherColliderScoresNothing()
    {
        Host.startScene("Game");
        run("hold 1", "enter HoopCollider (1)");
        Assert.Equal("0", text("ScoreText"));
        Assert.NotNull(Host.find("Ball(Clone)"));
    }

    [Theory]
    [InlineData(10, true)]
    [InlineData(9, false)]
    public void TheRoundEndsAfterThirtySeconds(int baskets, bool record)
    {
        Host.startScene("Game");
        for (int i = 0; i < baskets; i++)
        {
            // Each basket is thrown, scored and returned, so the next hold starts from a shown
            // sample ball.
            run("hold 1", "enter HoopCollider (2)", "enter Panel");
        }
        // 1500 frames; ten baskets show the record panel, nine do not.
        run("wait 30");
        Assert.Equal("Total Points: " + baskets, text("TotalPointsText"));
        Assert.True(shown("TimesUpPanel"));
        Assert.Equal(record, shown("NewRecordPanel"));
        Assert.False(shown("SampleBall"));
        Assert.False(shown("Timer"));
    }

    [Fact]
    public void EscapePausesAndTheButtonsResume()
    {
        Host.startScene("Game");
        // The clock is read after the Escape frame and must stay the same through wait 1's 50
        // frames.
        run("key Escape");
        string clock = text("TimerText");
        run("wait 1");
        Assert.Equal(clock, text("TimerText"));
        Assert.True(shown("AbandonPanel"));
        Assert.False(shown("SampleBall"));
        run("click Pause disableAbandonPanel");
        Assert.NotEqual(clock, text("TimerText"));
        Assert.False(shown("AbandonPanel"));
        Assert.True(shown("SampleBall"));
        run("click Pause enableBtn");
        Assert.True(shown("AbandonButton"));
    }

    /// <summary>
    /// startScene runs no frame, so wait 7.9 reaches 395 frames (7.9 s) and wait 0.2 adds 10,
    /// ending at 8.1 s.
    /// </summary>
    [Fact]
    public void TheGameLoadsAtEightSecondsAndNotBefore()
    {
        Host.startScene("Loading");
        run("wait 7.9");
        Assert.Equal("Loading", World.scene);
        run("wait 0.2");
        Assert.Equal("Game", World.scene);
    }

    [Fact]
    public void ThePlayButtonLoadsTheNamedScene()
    {
        Host.startScene("Menu");
        // The third word becomes loadSceneBtn's argument; the scene changes at the start of the
        // line's closing frame.
        run("click Play loadSceneBtn Loading");
        Assert.Equal("Loading", World.scene);
    }

    [Theory]
    [InlineData("Full1080", 1920, 1080, true)]
    [InlineData("Full900", 1600, 900, true)]
    [InlineData("Full768", 1366, 768, true)]
    [InlineData("FullUltrawide", 2560, 1080, true)]
    [InlineData("Windowed1080x500", 1080, 500, false)]
    [InlineData("Windowed900x600", 900, 600, false)]
    [InlineData("Windowed970x500", 970, 500, false)]
    public void TheResolutionButtonsSetTheScreen(string button, int width, int height, bool fullScreen)
    {
        Host.startScene("Menu");
        // Screen keeps its values between tests, so the opposite values are set first, to show
        // that the button changed them.
        Screen.SetResolution(0, 0, !fullScreen);
        run("click Settings " + button);
        Assert.Equal((width, height, fullScreen), (Screen.width, Screen.height, Screen.fullScreen));
    }

    [Fact]
    public void TheSettingsButtonsShowAndHideTheResolutionPanel()
    {
        Host.startScene("Menu");
        // Convert.ChangeType turns "true" and "false" into the type of the method's first
        // parameter.
        run("click Settings enableResPanel true");
        Assert.True(shown("ResPanel"));
        run("click Settings enableResPanel false");
        Assert.False(shown("ResPanel"));
    }

    [Fact]
    public void TheLoadingSceneShowsAHint()
    {
        Host.startScene("Loading");
        // One frame runs Start and Update once, and that is enough to show the hint.
        run("wait 0.02");
        Assert.StartsWith("Hint: ", text("HintText"));
    }
}
