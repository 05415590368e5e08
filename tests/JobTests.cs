/*
 * Drives the example host only through Program.Command, as typed console lines would, and checks
 * the status text it replies with. Program and the engine classes keep their state in statics
 * shared by all tests, so runs are kept serial and each test starts from the menu with time and
 * axis reset. Each theory row pairs a semicolon-separated script with fragments that the final
 * reply must contain.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's statics are shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    public JobTests()
    {
        // Scripts change timeScale and the axis, and these statics outlive each test, so every
        // test resets them and reloads the menu, which also clears any pending scene request.
        Time.timeScale = 1;
        Input.horizontal = 0;
        Program.Load(0);
    }

    /// <summary>
    /// Every line runs in order, but Aggregate keeps only the last reply, so a can't from an
    /// earlier line goes unseen.
    /// </summary>
    static string Play(string lines) => lines.Split(';').Aggregate("", (_, line) => Program.Command(line));

    // Lines typed, and parts of the last line printed.
    public static TheoryData<string, string> Jobs = new()
    {
        { "click startbutton", "shown: levelscreen" },
        { "click startbutton;click backbutton", "shown:  |" },
        { "click ayarbutton", "shown: ayarscreen" },
        { "click ayarbutton;click geributton", "shown:  |" },
        { "click level1", "scene 1 time 0" },
        { "click level2", "scene 2 time 1" },
        { "click level3", "scene 3 time 1" },
        { "click ayarbutton;click seskapa", "muted: music | playing: music" },
        { "click ayarbutton;click seskapa;click sesac", "muted:  | playing: music" },
        { "click ayarbutton;click GeriButton", "scene 0 time 1 shown:  |" },
        { "click level2;axis -1;frames 2", "(-0.24, 0, 0) velocity (-6, 0) scale -1" },
        { "click level2;axis -1;frames 2;axis 1;frames 1", "velocity (6, 0) scale 1 " },
        { "click level2;key Space;key Space", "velocity (0, 8)*playing: player" },
        { "click level2;key Space;key Space;hit zemin;key Space", "velocity (0, 16)" },
        { "click level2;hit deathzone", "time 0 shown: deathscreen*isDead True" },
        { "click level2;hit leveldone", "time 0 shown: levelupscreen*playing: levelupsound" },
        { "click level1;axis 1;frames 2", "time 0 shown: startscreen | player (0, 0" },
        { "click level1;click oyunabaslabutton;axis 1;frames 1", "time 1 shown:  | player (0.12" },
        { "click level2;click pausebutton", "time 0 shown: startscreen pausescreen" },
        { "click level2;click pausebutton;click devambutton", "time 1 shown: startscreen" },
        { "click level2;click pausebutton;click devam", "time 1 shown: startscreen" },
        { "click level2;key Escape", "time 0 shown: startscreen pausescreen" },
        { "click level2;key Escape;key Escape", "time 1 shown: startscreen" },
        { "click level2;click restartbutton", "scene 1" },
        { "click level3;click nextlevelbutton", "scene 2" },
        { "click level3;click restartl2button", "scene 2" },
        { "click level2;click nextlevel2button", "scene 3" },
        { "click level2;click endingbutton", "scene 4" },
        { "click level2;click cikisbutton", "scene 0" },
        { "click level2;axis 1;frames 5", "camera (0.158, 0, -10.003)" },
    };

    [Theory]
    [MemberData(nameof(Jobs))]
    public void JobsShowWhatTheyMust(string lines, string expected)
    {
        var shown = Play(lines);
        // Each part separated by * must appear somewhere in the reply, in any order.
        foreach (var part in expected.Split('*'))
        {
            Assert.Contains(part, shown);
        }
    }

    [Fact]
    public void QuitCallsApplicationQuit()
    {
        Play("click quitbutton");
        Assert.True(Application.quit);
    }

    [Fact]
    public void FinishingTheGameLoadsTheEndingAndPlaysTheLevelUpSound()
    {
        Play("click level3");
        // The sound is taken before the hit, since loading the ending clears the objects and
        // leaves no karesc to reach it through.
        var sound = Program.Find<karesc>().levelupsound;
        Assert.Contains("scene 4 time 0", Play("hit gamedone"));
        Assert.True(sound.isPlaying);
    }
}
