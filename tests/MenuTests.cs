/*
 * Drives the menu script through Player's clicks, escapes and waits, then checks the names that
 * GUI.drawn holds after the last frame, the preferences left in PlayerPrefs and the lines
 * Application reported. The constructor resets the static state that outlives a Player, so each
 * test begins as a fresh program would. Start builds a Player and runs its first frame, and
 * AtViewScreen clicks through play, next, a mode and next to reach the view choice. Mark reads
 * which half of the screen the ok1 image sits in, and the tests take that side as the choice now
 * selected.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// Each job of the menu, through the example's Player as the program runs it. The engine's state is
/// static, as Unity's is, so every test starts from a new program's state, and the tests run one at a time.
public class MenuTests
{
    const string Store = "https://play.google.com/store/apps/developer?id=Sample+Studio";
    /// <summary>
    /// Collects every string Application.report receives, such as urls, loaded levels and quit, so
    /// a test can assert exactly which effects happened and in what order.
    /// </summary>
    readonly List<string> reported = new List<string>();

    public MenuTests()
    {
        // Public static fields of mainmenu outlive each menu object, so they are set back to false
        // here; passing false works only while each of them is a bool.
        foreach (var field in typeof(mainmenu).GetFields(BindingFlags.Public | BindingFlags.Static))
            field.SetValue(null, false);
        // Clears only the in-memory values, so the first Start of a test runs as a first start and
        // saves defaults; the file is read once, when PlayerPrefs is first used.
        PlayerPrefs.DeleteAll();
        // Running needs a null level and no quit, or Frame would skip Update and OnGUI after a
        // test that loaded a level or quit.
        Application.loadedLevelName = null;
        Application.quitting = false;
        Application.report = reported.Add;
    }

    static Player Start(bool gyro = false)
    {
        var player = new Player(gyro);
        // Runs the menu's Start and then one Frame, so GUI.drawn already holds the first OnGUI
        // pass before anything is asserted.
        player.Start();
        return player;
    }

    /// <summary>
    /// Textures carry their field name and buttons their style name, in draw order.
    /// </summary>
    static string[] Shown() => GUI.drawn.Select(d => d.name).ToArray();

    /// <summary>
    /// Screen.width / 2 is 640; an ok1 drawn at x 300 gives left. Single throws when ok1 is missing
    /// or drawn more than once.
    /// </summary>
    static string Mark() => GUI.drawn.Single(d => d.name == "ok1").rect.x < Screen.width / 2 ? "left" : "right";

    /// <summary>
    /// Click's false result is ignored here, so a missing button leaves the player on an earlier
    /// screen and the test fails at a later assertion.
    /// </summary>
    static Player AtViewScreen(bool gyro, string mode)
    {
        var player = Start(gyro);
        player.Click("play");
        player.Click("next");
        player.Click(mode);
        player.Click("next");
        return player;
    }

    [Fact]
    public void FirstStartSavesDefaultsAndPlaysMusicAndALaterStartKeepsSoundOff()
    {
        var player = Start();
        Assert.Contains("music playing, volume 1", player.Shown());
        Assert.Equal(new[] { "True", "True", "False" }, new[] { "GameMode", "Scene1", "DualMode" }.Select(PlayerPrefs.GetString));
        Assert.Equal(new[] { "texTitle", "play", "sound-on", "more", "share" }, Shown());

        PlayerPrefs.SetString("SoundOn", "False");
        // A new Player with a new menu object, while PlayerPrefs keeps the SoundOn value just set,
        // as a later start of the program would.
        player = Start();
        Assert.Contains("music stopped, volume 0", player.Shown());
        Assert.Contains("sound-off", Shown());
    }

    [Fact]
    public void SoundButtonTogglesTheMusicAndSavesIt()
    {
        var player = Start();
        player.Click("sound-on");
        Assert.Contains("music stopped, volume 0", player.Shown());
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        player.Click("sound-off");
        Assert.Contains("music playing, volume 1", player.Shown());
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
    }

    [Fact]
    public void MoreOpensTheStore()
    {
        Start().Click("more");
        Assert.Equal(new[] { "url: " + Store }, reported);
    }

    [Fact]
    public void ShareOpensAMailWithTheStoreAddressAndLeavesTheScreen()
    {
        var player = Start();
        player.Click("share");
        // The store address must arrive percent-escaped inside the mailto body.
        Assert.Equal(new[] { "url: mailto:?body=" + System.Uri.EscapeDataString(Store) }, reported);
        Assert.Equal(new[] { "texTitle", "play", "sound-on", "more", "share" }, Shown());
        Assert.Contains("music playing, volume 1", player.Shown());
    }

    [Fact]
    public void SceneScreenMovesTheMarkAndNextShowsOnlyTheModeScreen()
    {
        var player = Start();
        player.Click("play");
        Assert.Equal(new[] { "texTitle", "selectionbg", "day", "night", "ok1", "back", "next" }, Shown());
        Assert.Equal("left", Mark());
        player.Click("night");
        Assert.Equal("right", Mark());
        Assert.Equal(new[] { "True", "False" }, new[] { "Scene2", "Scene1" }.Select(PlayerPrefs.GetString));
        player.Click("next");
        Assert.Equal(new[] { "texTitle", "selectionbg", "game-mode", "simulation-mode", "ok1", "back", "next" }, Shown());
    }

    [Theory]
    [InlineData("game-mode", "GameMode", "double-view", "single-view")]
    [InlineData("simulation-mode", "SimulationMode", "vr-demo", "game-demo")]
    public void ModeIsSavedAndLeadsToItsViewScreen(string mode, string key, string dual, string single)
    {
        var player = Start(gyro: true);
        player.Click("play");
        player.Click("next");
        player.Click(mode);
        Assert.Equal("True", PlayerPrefs.GetString(key));
        Assert.Equal(mode == "game-mode" ? "left" : "right", Mark());
        player.Click("next");
        Assert.Equal(new[] { dual, single }, Shown().Where(n => n == dual || n == single));
    }

    [Theory]
    [InlineData("game-mode", "double-view", "single-view")]
    [InlineData("simulation-mode", "vr-demo", "game-demo")]
    public void WithAGyroscopeTheViewChoiceIsSavedAndMarked(string mode, string dual, string single)
    {
        var player = AtViewScreen(true, mode);
        player.Click(single);
        Assert.Equal(("False", "right"), (PlayerPrefs.GetString("DualMode"), Mark()));
        player.Click(dual);
        Assert.Equal(("True", "left"), (PlayerPrefs.GetString("DualMode"), Mark()));
    }

    [Theory]
    [InlineData("game-mode", "double-view")]
    [InlineData("simulation-mode", "vr-demo")]
    public void WithoutAGyroscopeTheDualChoiceShowsTheNotice(string mode, string dual)
    {
        var player = AtViewScreen(false, mode);
        player.Click(dual);
        Assert.Equal(new[] { "texTitle", "blackimage", "notice" }, Shown());
        Assert.Equal("False", PlayerPrefs.GetString("DualMode"));
        player.Click("notice");
        Assert.Contains(dual, Shown());
        Assert.Equal("right", Mark());
    }

    [Theory]
    [InlineData("day", "daymode")]
    [InlineData("night", "nightmode")]
    public void LetsPlayInSingleViewShowsTheLoadingBarThenLoadsTheScene(string scene, string level)
    {
        var player = Start();
        player.Click("play");
        player.Click(scene);
        player.Click("next");
        player.Click("next");
        player.Click("lets-play");
        // The bar's width right after the click is the baseline; it must grow as game time moves
        // on.
        var bar = GUI.drawn.Single(d => d.name == "fullProgressBar").rect.width;
        Assert.Contains("emptyProgressBar", Shown());
        player.Wait(0.5f);
        Assert.True(GUI.drawn.Single(d => d.name == "fullProgressBar").rect.width > bar);
        // Wait stops once Running turns false, so passing the load costs no extra frames.
        player.Wait(1);
        Assert.Equal(new[] { "level: " + level }, reported);
        Assert.False(player.Running);
    }

    [Theory]
    [InlineData("game-mode", "double-view")]
    [InlineData("simulation-mode", "vr-demo")]
    public void LetsPlayInDualViewLoadsTheSceneOnlyAfterThreeSeconds(string mode, string dual)
    {
        var player = AtViewScreen(true, mode);
        player.Click(dual);
        player.Click("lets-play");
        Assert.Equal(new[] { "texTitle", "screenBg" }, Shown());
        // 2.9 s is 145 frames of 0.02 s, still short of the load; the next 0.2 s crosses three
        // seconds. The scene was never changed, so day's level loads in either mode.
        player.Wait(2.9f);
        Assert.Empty(reported);
        player.Wait(0.2f);
        Assert.Equal(new[] { "level: daymode" }, reported);
    }

    [Fact]
    public void BackAndEscapeStepOneScreenBack()
    {
        var player = AtViewScreen(false, "game-mode");
        player.Click("back");
        Assert.Contains("game-mode", Shown());
        player.Click("back");
        Assert.Contains("day", Shown());
        player.Click("back");
        Assert.Contains("play", Shown());

        player = AtViewScreen(false, "simulation-mode");
        player.Click("vr-demo");
        // Without a gyroscope vr-demo brings up the notice, and this escape leaves it for the view
        // screen.
        player.Escape();
        Assert.Contains("vr-demo", Shown());
        player.Escape();
        Assert.Contains("simulation-mode", Shown());
        player.Escape();
        Assert.Contains("night", Shown());
        player.Escape();
        Assert.Contains("play", Shown());
    }

    [Fact]
    public void EscapeOnTheMainScreenAsksToQuit()
    {
        var player = Start();
        player.Escape();
        Assert.Equal(new[] { "DialogueQuit", "yes", "no" }, Shown());
        player.Click("no");
        Assert.Contains("play", Shown());
        player.Escape();
        // A second escape closes the dialog the first one opened, the same as clicking no.
        player.Escape();
        Assert.Contains("play", Shown());
        player.Escape();
        player.Click("yes");
        Assert.Equal(new[] { "quit" }, reported);
        Assert.False(player.Running);
    }
}
