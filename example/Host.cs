// The example start: does Unity's part for the game's scripts and no more. It builds each scene
// when the engine stand-in loads it (scenes are not written; blank placeholders, no art), loads
// "Menu", then plays one player's act a line of standard input, printing the state after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>The length of one frame, in seconds.</summary>
    public const float Step = 0.125f;
    const int Levels = 50;

    /// <summary>Each panel of the game scene, with the Text fields shown on it.</summary>
    static readonly string[][] Panels =
    {
        new[] { "IntroPanel", "MissionDescriptionText", "LvlRewardText" },
        new[] { "GamePanel" },
        new[] { "HudPanel", "MissionGPtext" },
        new[] { "Pausepanel", "PPTotalcoinstext" },
        new[] { "GameOverPanel", "GOTotalCoins" },
        new[] { "LevelCompletePanel", "LCTotalCoins" },
        new[] { "LoadinPanel", "LoadingText" },
    };
    static readonly string[] Dinosaurs = { "VELOCIRAPTOR", "STEGOSAURUS", "PARASAUROLOPHUS", "ANKYLOSAURUS", "SPINOSAURUS", "TRICERATOPS", "BRONTAURUS", "TRex", "Dilo", "Ovi" };
    static readonly string[] Defenders = { "Comp", "Dime", "Gastron" };

    /// <summary>The scripts of the loaded scene, and its GameManager in a game scene.</summary>
    static readonly List<MonoBehaviour> Scripts = new List<MonoBehaviour>();
    public static GameManager Game;

    public static void Main()
    {
        Open();
        Console.WriteLine(State());
        string line;
        while ((line = Console.ReadLine()) != null)
            Console.WriteLine(Act(line));
    }

    /// <summary>Builds each scene as it loads, and loads "Menu".</summary>
    public static void Open()
    {
        SceneManager.sceneLoaded -= Build;
        SceneManager.sceneLoaded += Build;
        SceneManager.LoadScene("Menu");
        Engine.Frame(Step);
    }

    static void Build(Scene scene)
    {
        Scripts.Clear();
        Game = null;
        if (scene.name == "Menu")
        {
            var menu = new GameObject("Menu");
            var levels = Add<LevelSelection>(menu);
            levels.MissionTexts = Enumerable.Range(0, Levels).Select(i => $"LEVEL {i + 1}: HUNT EVERY DINOSAUR").ToArray();
            levels.RewardTexts = Enumerable.Range(0, Levels).Select(i => $"REWARD : {(i + 1) * 100}").ToArray();
            Add<MenuManager>(menu).Levels = levels;
        }
        else if (scene.name == "Forest" || scene.name == "Desert")
        {
            Game = Add<GameManager>(new GameObject("GameManager"));
            foreach (var panel in Panels)
            {
                var obj = new GameObject(panel[0]);
                obj.SetActive(false);
                Set(panel[0], obj);
                foreach (var text in panel.Skip(1))
                    Set(text, new Text { text = "" });
            }
            foreach (var name in new[] { "IntroCam", "Player" })
                Set(name, new GameObject(name));
            Game.LoadingBar = new Image();
            Game.Audio = new AudioSource();
            Game.Completesound = new AudioClip { name = "Completesound" };
            Game.GameoverSound = new AudioClip { name = "GameoverSound" };
            for (int i = 1; i <= 30; i++)
                Place("W" + i, 10 * i, 5 * (i % 6));
            Game.PlayerSpawnPoint = Enumerable.Range(1, 3).Select(i => Place("PlayerSpawnPoint" + i, -20 * i, -50)).ToArray();
            foreach (var name in Dinosaurs)
                Set(name, GameObject.Prefab(name, "Dino"));
            foreach (var name in Defenders)
                Set(name, GameObject.Prefab(name));
        }
    }

    static GameObject Place(string name, float x, float z)
    {
        var obj = new GameObject(name);
        obj.transform.position = new Vector3(x, 0, z);
        return obj;
    }

    static T Add<T>(GameObject obj) where T : MonoBehaviour, new()
    {
        var script = obj.AddComponent<T>();
        Scripts.Add(script);
        return script;
    }

    /// <summary>Sets an Inspector field of the scene's GameManager by its name, as the scene file does.</summary>
    static void Set(string field, object value) => typeof(GameManager).GetField(field).SetValue(Game, value);

    static T Get<T>(string field) => (T)typeof(GameManager).GetField(field).GetValue(Game);

    /// <summary>
    /// One player's act: "method [argument]" taps the button wired to that public method of a
    /// script of the loaded scene, "shoot [points]" kills one dinosaur, "wait seconds" lets time
    /// pass. Then a frame runs, and the state after it is returned.
    /// </summary>
    public static string Act(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words.FirstOrDefault())
            {
                case null:
                    break;
                case "wait":
                    for (int frames = (int)((float)Parse(words, 1, typeof(float)) / Step); frames > 0; frames--)
                        Engine.Frame(Step);
                    break;
                case "shoot":
                    Shoot(words.Length > 1 ? (int)Parse(words, 1, typeof(int)) : 100);
                    break;
                default:
                    Tap(words);
                    break;
            }
            Engine.Frame(Step);
        }
        catch (Exception e)
        {
            Console.WriteLine("error: " + e.Message);
        }
        return State();
    }

    static object Parse(string[] words, int index, Type type)
    {
        if (words.Length <= index)
            throw new ArgumentException($"{words[0]} takes an argument");
        return Convert.ChangeType(words[index], type, CultureInfo.InvariantCulture);
    }

    /// <summary>What the player's gun and the dinosaur's hit and reward scripts would do.</summary>
    static void Shoot(int points)
    {
        var dinosaur = GameObject.FindWithTag("Dino");
        if (!GameManager.PlayerAlive || dinosaur == null)
            throw new InvalidOperationException("no dinosaur in the player's sight");
        UnityEngine.Object.Destroy(dinosaur);
        GameManager.currentScore += points;
    }

    static void Tap(string[] words)
    {
        foreach (var script in Scripts)
        {
            var method = script.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (method == null)
                continue;
            var parameters = method.GetParameters();
            if (parameters.Length != words.Length - 1)
                throw new ArgumentException($"{words[0]} takes {parameters.Length} argument(s)");
            var args = parameters.Select((p, i) => Parse(words, i + 1, p.ParameterType)).ToArray();
            method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
            return;
        }
        throw new ArgumentException($"no button calls {words[0]} in {SceneManager.GetActiveScene().name}");
    }

    /// <summary>The loaded scene, the panels shown with their texts, the dinosaurs left and what is saved.</summary>
    public static string State()
    {
        var scene = SceneManager.GetActiveScene();
        var shown = Game == null ? new string[0] : Panels.Where(p => Get<GameObject>(p[0]).activeSelf)
            .Select(p => string.Join(" ", p.Skip(1).Select(t => $"\"{Get<Text>(t).text}\"").Prepend(p[0])));
        int dinosaurs = scene.GetRootGameObjects().Count(o => o.tag == "Dino");
        return string.Join(" | ", shown.Prepend($"[{scene.name}]")) + $" | dinosaurs {dinosaurs} | TotalScore {PlayerPrefs.GetInt("TotalScore")}"
            + $" ForestLevel {PlayerPrefs.GetInt("ForestLevel")} DesertLevel {PlayerPrefs.GetInt("DesertLevel")}";
    }
}
