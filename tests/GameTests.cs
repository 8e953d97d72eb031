using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game as the example host joins it: its scenes, its typed lines, the engine stand-in's frames.
/// </summary>
public class GameTests
{
    static readonly string[] PanelNames = { "IntroPanel", "GamePanel", "HudPanel", "Pausepanel", "GameOverPanel", "LevelCompletePanel", "LoadinPanel" };

    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every test. Host.Open
    /// removes Build before adding it, so repeated calls keep one handler, and its frame ends the
    /// Menu load.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        LevelSelection.Levelno = 0;
        LevelSelection.MissionDescriptionText = LevelSelection.LvLRewardText = null;
        MenuManager.Sceneselected = null;
        MenuManager.Next = false;
        // These GameManager fields are static, so they outlive a scene and a test unless reset
        // here.
        GameManager.currentScore = 0;
        GameManager.PlayerAlive = false;
        Host.Open();
    }

    static void Play(params string[] lines)
    {
        foreach (var line in lines)
            Host.Act(line);
    }

    /// <summary>
    /// A panel hidden with SetActive(false) is not found, so it counts as not shown. The result
    /// follows PanelNames order, not the order panels were shown.
    /// </summary>
    static string[] Shown() => PanelNames.Where(name => GameObject.Find(name) != null).ToArray();

    static string Scene() => SceneManager.GetActiveScene().name;

    /// <summary>
    /// Throws if a name is missing or inactive, because Find returns null.
    /// </summary>
    static Vector3[] Places(params string[] names) => names.Select(name => GameObject.Find(name).transform.position).ToArray();

    /// <summary>
    /// Keeps duplicates in scene order, so two clones of one prefab give two positions.
    /// </summary>
    static Vector3[] PlacesOf(params string[] names) =>
        SceneManager.GetActiveScene().GetRootGameObjects().Where(o => names.Contains(o.name)).Select(o => o.transform.position).ToArray();

    [Fact]
    public void ChosenLevelOpensOnItsIntroWithItsDinosaursAndDefenders()
    {
        PlayerPrefs.SetInt("ForestLevel", 2);
        // Level 2 passes because SelectLevel refuses only a level above the saved 2. Act's closing
        // frame ends the load, since LoadScene starts at progress 0.9.
        Play("SelectScene Forest", "SelectLevel 2");
        Assert.Equal("Forest", Scene());
        Assert.Equal(new[] { "IntroPanel" }, Shown());
        // Level index 2 shows "LEVEL 3" because the host numbers texts from i + 1.
        Assert.Equal("LEVEL 3: HUNT EVERY DINOSAUR", Host.Game.MissionDescriptionText.text);
        Assert.Equal("REWARD : 300", Host.Game.LvlRewardText.text);
        Assert.Null(GameObject.Find("Player"));
        // The host places W i at (10i, 0, 5(i % 6)), so W10 is at (100, 0, 20).
        Assert.Equal(Places("W10", "W6", "W9", "W21"), PlacesOf("Comp(Clone)", "Dime(Clone)", "Gastron(Clone)"));
        Assert.Equal(Places("W3", "W1"), PlacesOf("STEGOSAURUS(Clone)"));
        Assert.Equal(2, SceneManager.GetActiveScene().GetRootGameObjects().Count(o => o.tag == "Dino"));
    }

    [Fact]
    public void StartGameShowsPlayAndPutsThePlayerOnASpawnPoint()
    {
        // Level 0 opens without saved progress because GetInt returns 0 for a missing key.
        Play("SelectScene Forest", "SelectLevel 0", "StartGame");
        Assert.Equal(new[] { "GamePanel", "HudPanel" }, Shown());
        Assert.Equal("LEVEL 1: HUNT EVERY DINOSAUR", Host.Game.MissionGPtext.text);
        var player = GameObject.Find("Player");
        Assert.NotNull(player);
        Assert.Contains(player.transform.position, Host.Game.PlayerSpawnPoint.Select(p => p.transform.position));
    }

    [Fact]
    public void PauseShowsTheRoundsRewardAndGamePanelResumes()
    {
        PlayerPrefs.SetInt("ForestLevel", 2);
        // "Gamepanel PausePanel" reaches a one-string-parameter method through Tap's reflection.
        Play("SelectScene Forest", "SelectLevel 2", "StartGame", "shoot 40", "Gamepanel PausePanel");
        Assert.Equal(new[] { "Pausepanel" }, Shown());
        Assert.Equal("REWARD :40", Host.Game.PPTotalcoinstext.text);
        Assert.False(GameManager.PlayerAlive);
        Play("Gamepanel GamePanel");
        Assert.Equal(new[] { "GamePanel", "HudPanel" }, Shown());
        Assert.True(GameManager.PlayerAlive);
    }

    [Fact]
    public void GameOverShowsAndBanksTheRoundsReward()
    {
        PlayerPrefs.SetInt("TotalScore", 500);
        PlayerPrefs.SetInt("ForestLevel", 2);
        // Expects 500 + 70 + 30 = 600 after the wait.
        Play("SelectScene Forest", "SelectLevel 2", "StartGame", "shoot 70", "shoot 30", "Gamepanel GameOverPanel");
        Assert.Equal(new[] { "GameOverPanel" }, Shown());
        Assert.Equal("REWARD :100", Host.Game.GOTotalCoins.text);
        // At 0.125 seconds a frame, wait 4 runs 32 frames plus Act's closing one.
        Play("wait 4");
        Assert.Equal(new[] { "GameOverPanel" }, Shown());
        Assert.Equal(600, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal(2, PlayerPrefs.GetInt("ForestLevel"));
    }

    [Fact]
    public void LastDinosaurCompletesTheLevelAfterThreeSecondsAndPaysOnce()
    {
        PlayerPrefs.SetInt("TotalScore", 100);
        Play("SelectScene Forest", "SelectLevel 0", "StartGame", "shoot 30");
        // With the shooting act's frame, 2.75 seconds is too early and 3 seconds is enough for the
        // level-complete switch.
        Engine.Frame(2.75f);
        Assert.Equal(new[] { "GamePanel", "HudPanel" }, Shown());
        Engine.Frame(0.25f);
        Assert.Equal(new[] { "LevelCompletePanel" }, Shown());
        Assert.Equal("REWARD :30", Host.Game.LCTotalCoins.text);
        // Ten more seconds still leave 100 + 30 = 130, so the reward is banked once.
        Play("wait 10");
        Assert.Equal(130, PlayerPrefs.GetInt("TotalScore"));
    }

    [Theory]
    [InlineData("Forest", 0, 1, 0)]
    [InlineData("Forest", 3, 3, 0)]
    [InlineData("Desert", 0, 0, 1)]
    public void CompletingALevelUnlocksTheNextOnlyOnItsGroundsFrontier(string ground, int forestBefore, int forestAfter, int desertAfter)
    {
        PlayerPrefs.SetInt("ForestLevel", forestBefore);
        // A bare "shoot" scores 100. Progress moves only when level 0 is the ground's saved level:
        // Forest 0 becomes 1, Forest 3 stays 3, and Desert leaves ForestLevel alone.
        Play("SelectScene " + ground, "SelectLevel 0", "StartGame", "shoot", "wait 4");
        Assert.Equal(new[] { "LevelCompletePanel" }, Shown());
        Assert.Equal(forestAfter, PlayerPrefs.GetInt("ForestLevel"));
        Assert.Equal(desertAfter, PlayerPrefs.GetInt("DesertLevel"));
    }

    [Fact]
    public void RestartShowsTheLoadThenTheSameLevelsIntroAfresh()
    {
        Play("SelectScene Forest", "SelectLevel 0", "StartGame", "shoot 30", "Restart");
        Assert.Equal(new[] { "LoadinPanel" }, Shown());
        var loading = Host.Game;
        // Four frames plus one do not end the new load, so the old GameManager and its loading
        // texts remain.
        Play("wait 0.5");
        Assert.Same(loading, Host.Game);
        Assert.Matches(@"^[1-9]\d*%$", loading.LoadingText.text);
        Assert.Equal(loading.LoadingBar.fillAmount * 100, float.Parse(loading.LoadingText.text.TrimEnd('%')), 0.5f);
        // The load ends within these frames. Build makes a new GameManager with the score reset
        // and level 0's single dinosaur.
        Play("wait 1");
        Assert.NotSame(loading, Host.Game);
        Assert.Equal("Forest", Scene());
        Assert.Equal(new[] { "IntroPanel" }, Shown());
        Assert.Equal(0, GameManager.currentScore);
        Assert.Equal(1, SceneManager.GetActiveScene().GetRootGameObjects().Count(o => o.tag == "Dino"));
    }

    [Fact]
    public void NextPlaysTheFollowingLevelAndMenuStaysOnTheMenu()
    {
        PlayerPrefs.SetInt("ForestLevel", 5);
        // Next passes through the Menu scene, whose Start selects Levelno + 1. ForestLevel 5 lets
        // level 1 through.
        Play("SelectScene Forest", "SelectLevel 0", "StartGame", "shoot", "wait 3", "Next", "wait 2");
        Assert.Equal("Forest", Scene());
        Assert.Equal(1, LevelSelection.Levelno);
        Assert.Equal("LEVEL 2: HUNT EVERY DINOSAUR", Host.Game.MissionDescriptionText.text);
        // Build sets Host.Game to null for the Menu scene.
        Play("Menu", "wait 2");
        Assert.Equal("Menu", Scene());
        Assert.Null(Host.Game);
    }

    [Fact]
    public void MenuRefusesALevelAboveTheGroundsProgress()
    {
        PlayerPrefs.SetInt("ForestLevel", 1);
        // Both picks are refused: DesertLevel is 0 and ForestLevel is 1, so nothing loads.
        Play("SelectScene Desert", "SelectLevel 1", "SelectScene Forest", "SelectLevel 2");
        Assert.Equal("Menu", Scene());
        Play("SelectLevel 1");
        Assert.Equal("Forest", Scene());
    }

    [Fact]
    public void EachStoreLinkOpensItsOwnStoreAddress()
    {
        Play("SelectScene Forest", "SelectLevel 0");
        // The store links are GameManager's own public parameterless methods, apart from the four
        // game controls.
        var links = typeof(GameManager).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
            .Where(m => m.GetParameters().Length == 0).Select(m => m.Name).Except(new[] { "Restart", "Next", "StartGame", "Menu" });
        var opened = links.Select(link => Printed(link).Single(l => l.StartsWith("[open] "))).ToList();
        Assert.Equal(5, opened.Distinct().Count());
        Assert.All(opened, url => Assert.StartsWith("[open] https://play.google.com/store/apps/", url));
    }

    /// <summary>
    /// Act prints its own caught errors, so they land in the captured output too.
    /// </summary>
    static string[] Printed(string line)
    {
        var original = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Host.Act(line);
        }
        finally
        {
            // Restored in finally so a throwing act cannot leave later output redirected.
            Console.SetOut(original);
        }
        return output.ToString().Split(Environment.NewLine);
    }
}
