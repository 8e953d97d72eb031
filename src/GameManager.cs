/*
 * Runs one hunting level. On Start it resets the round, shows the intro screen, looks up thirty
 * spawn markers by name, places four fixed defender objects, and spawns the dinosaurs listed for
 * LevelSelection.Levelno. Gamepanel is the one switch for each game state: it toggles the UI
 * panels, the player, the intro camera and ads, and on game over or level completion it adds the
 * round's score to PlayerPrefs. StartGame moves from intro to play at a random player spawn point.
 * Update watches for the last object tagged Dino and, while the game panel is up, starts the
 * delayed Complete coroutine. Restart, Next and Menu show the loading panel while LoadScene loads
 * the next scene asynchronously.
 */
using admob;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Static, so every script can read it without a reference. Gamepanel sets it true only in the
    /// GamePanel state and false in the intro, pause, game over and loading states.
    /// </summary>
    public static bool PlayerAlive;
    /// <summary>
    /// Nothing in this class assigns these references, so they must be set before Start runs.
    /// Start, Gamepanel, LevelDetail and InstantiateDeffender dereference them directly.
    /// </summary>
    public GameObject Comp, Dime, Gastron, IntroPanel, GamePanel, HudPanel, Pausepanel, GameOverPanel, LevelCompletePanel, LoadinPanel, VELOCIRAPTOR, STEGOSAURUS, PARASAUROLOPHUS, ANKYLOSAURUS, SPINOSAURUS, TRICERATOPS, BRONTAURUS, TRex, Dilo, Ovi, IntroCam;
    /// <summary>
    /// Spawnpoint is replaced in Start by a fresh 30-slot array filled by name lookup, so any
    /// values set beforehand are discarded. PlayerSpawnPoint is used as given and must hold at
    /// least one entry for PlayerPosition.
    /// </summary>
    public GameObject[] Spawnpoint, PlayerSpawnPoint;
    public GameObject Player;
    public Text GOTotalCoins, LCTotalCoins, PPTotalcoinstext;
    /// <summary>
    /// Holds the operation started by LoadScene, which polls it each frame to drive the loading
    /// bar.
    /// </summary>
    public AsyncOperation Load;
    public Image LoadingBar;
    public Text LoadingText;
    /// <summary>
    /// Start sets this true, and Complete clears it after showing the level-complete screen, so
    /// only one of the coroutine copies queued by Update acts.
    /// </summary>
    public bool Togel;
    public AudioSource Audio;
    public AudioClip Completesound, GameoverSound;
    /// <summary>
    /// Static, so it outlives scene loads; Start resets it to 0 for each level. Its value is shown
    /// as the reward and added to the saved TotalScore on game over or completion.
    /// </summary>
    public static int currentScore;
    public Text MissionDescriptionText, LvlRewardText, MissionGPtext;

    void Start()
    {
        AdsManager.Instance.HideNativeBanner();
        Togel = true;
        // Reset before anything else runs, because the static value would otherwise carry over
        // from the previous round.
        currentScore = 0;
        Gamepanel("IntroPanel");
        PlayerAlive = false;
        // Slot i holds the object named "W" followed by i + 1, so Spawnpoint[0] is W1 and
        // Spawnpoint[29] is W30. A name with no match leaves its slot null.
        Spawnpoint = new GameObject[30];
        for (int i = 0; i < Spawnpoint.Length; i++)
        {
            Spawnpoint[i] = GameObject.Find("W" + (i + 1));
        }
        // Both spawners index Spawnpoint, so they must run after the lookup loop above.
        InstantiateDeffender();
        // Dinosaurs are created here, during Start, so they already exist by the first Update
        // check. The intro panel keeps GamePanel inactive, which also keeps completion from
        // firing.
        LevelDetail(LevelSelection.Levelno);
    }

    void Update()
    {
        // FindWithTag returns null once no active object carries the Dino tag, meaning every
        // spawned dinosaur is gone or inactive.
        if (GameObject.FindWithTag("Dino") == null)
        {
            // While the 3-second wait runs, a new Complete copy is started each frame, about 180
            // at 60 fps. The first to finish switches panels, which hides GamePanel and stops new
            // copies from starting.
            if (GamePanel.activeSelf == true)
                StartCoroutine("Complete");
        }
    }

    /// <summary>
    /// An unrecognised panel name matches no case and changes nothing. Each case sets the
    /// visibility of the other panels explicitly, so a state can be entered from any other state.
    /// </summary>
    public void Gamepanel(string Panel)   //  CONTROL ALL GAME PANELS  //
    {
        switch (Panel)
        {
            case "IntroPanel":
                // Copies the mission and reward strings prepared by LevelSelection into the intro
                // screen.
                MissionDescriptionText.text = LevelSelection.MissionDescriptionText;
                LvlRewardText.text = LevelSelection.LvLRewardText;
                PlayerAlive = false;
                // The player stays disabled during the intro, and IntroCam renders instead, until
                // StartGame switches to GamePanel.
                Player.SetActive(false);
                IntroCam.SetActive(true);
                GamePanel.SetActive(false);
                IntroPanel.SetActive(true);
                GameOverPanel.SetActive(false);
                Pausepanel.SetActive(false);
                GameOverPanel.SetActive(false);
                LevelCompletePanel.SetActive(false);
                LoadinPanel.SetActive(false);
                AdsManager.Instance.ShowBannerAtTopCenter();
                break;
            case "GamePanel":
                MissionGPtext.text = LevelSelection.MissionDescriptionText;
                PlayerAlive = true;
                Player.SetActive(true);
                IntroCam.SetActive(false);
                GamePanel.SetActive(true);
                IntroPanel.SetActive(false);
                HudPanel.SetActive(true);
                GameOverPanel.SetActive(false);
                Pausepanel.SetActive(false);
                GameOverPanel.SetActive(false);
                LevelCompletePanel.SetActive(false);
                LoadinPanel.SetActive(false);
                AdsManager.Instance.ShowBannerAtTopCenter();
                AdsManager.Instance.HideNativeBanner();
                break;
            case "PausePanel":
                // With a score of 30 this shows "REWARD :30"; the same format is used on the game
                // over and level complete screens.
                PPTotalcoinstext.text = "REWARD :" + currentScore.ToString();
                PlayerAlive = false;
                IntroPanel.SetActive(false);
                GamePanel.SetActive(false);
                GameOverPanel.SetActive(false);
                Pausepanel.SetActive(true);
                GameOverPanel.SetActive(false);
                LevelCompletePanel.SetActive(false);
                HudPanel.SetActive(false);
                LoadinPanel.SetActive(false);
                // Pause, game over and level complete each show a large banner at the top centre
                // through the admob plugin, plus a native ad.
                admob.Admob.Instance().showBannerRelative(admob.AdSize.BannerLarge, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
                AdsManager.Instance.ShowNativeAdvance();
                break;
            case "GameOverPanel":
                PlayerAlive = false;
                IntroPanel.SetActive(false);
                GamePanel.SetActive(false);
                GameOverPanel.SetActive(false);
                Pausepanel.SetActive(false);
                GameOverPanel.SetActive(true);
                LevelCompletePanel.SetActive(false);
                HudPanel.SetActive(false);
                LoadinPanel.SetActive(false);
                GOTotalCoins.text = "REWARD :" + currentScore.ToString();
                // PlayerPrefs.GetInt returns 0 for a missing key, so the first banked round starts
                // from zero. A saved 120 plus a round of 30 stores 150.
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + currentScore);
                Audio.PlayOneShot(GameoverSound);
                admob.Admob.Instance().showBannerRelative(admob.AdSize.BannerLarge, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
                AdsManager.Instance.ShowNativeAdvance();
                AdsManager.Instance.ShowUnityAddAndAdmob();
                break;
            case "LevelCompletePanel":
                GamePanel.SetActive(false);
                IntroPanel.SetActive(false);
                GameOverPanel.SetActive(false);
                Pausepanel.SetActive(false);
                GameOverPanel.SetActive(false);
                LevelCompletePanel.SetActive(true);
                HudPanel.SetActive(false);
                LoadinPanel.SetActive(false);
                LCTotalCoins.text = "REWARD :" + currentScore.ToString();
                // Same banking step as game over; the Togel guard in Complete keeps this case from
                // running more than once per level.
                PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + currentScore);

                // Unlocks the next level only when the player beat the highest unlocked level of
                // the selected scene. With ForestLevel 4 and Levelno 4 it becomes 5; replaying
                // level 2 leaves it at 4. Scene names other than Forest and Desert unlock nothing.
                if (MenuManager.Sceneselected == "Forest" && PlayerPrefs.GetInt("ForestLevel") == LevelSelection.Levelno)
                    PlayerPrefs.SetInt("ForestLevel", (PlayerPrefs.GetInt("ForestLevel") + 1));

                else if (MenuManager.Sceneselected == "Desert" && PlayerPrefs.GetInt("DesertLevel") == LevelSelection.Levelno)
                    PlayerPrefs.SetInt("DesertLevel", (PlayerPrefs.GetInt("DesertLevel") + 1));

                Audio.PlayOneShot(Completesound);
                admob.Admob.Instance().showBannerRelative(admob.AdSize.BannerLarge, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
                AdsManager.Instance.ShowNativeAdvance();
                AdsManager.Instance.ShowUnityAddAndAdmob();
                break;
            case "LoadinPanel":
                PlayerAlive = false;
                IntroPanel.SetActive(false);
                GamePanel.SetActive(false);
                GameOverPanel.SetActive(false);
                Pausepanel.SetActive(false);
                GameOverPanel.SetActive(false);
                LevelCompletePanel.SetActive(false);
                HudPanel.SetActive(false);
                // Only the loading panel is shown, so the bar and text updated by LoadScene are
                // visible during the load.
                LoadinPanel.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Reloads the current scene by name, which runs Start again and rebuilds the same level from
    /// LevelSelection.Levelno.
    /// </summary>
    public void Restart()
    {
        // The coroutine is started by name with one argument, which Unity passes as the scene
        // parameter. Its 0.5-second delay lets the panel switch below take effect first.
        StartCoroutine("LoadScene", SceneManager.GetActiveScene().name);
        Gamepanel("LoadinPanel");
        AdsManager.Instance.HideNativeBanner();
    }
    public void Next()
    {
        // Sets the static MenuManager.Next flag to true before loading the menu; Menu clears it,
        // so the menu scene can tell the two routes apart.
        MenuManager.Next = true;
        StartCoroutine("LoadScene", "Menu");
        Gamepanel("LoadinPanel");
        AdsManager.Instance.HideNativeBanner();
    }
    /// <summary>
    /// Gamepanel activates the player first, then PlayerPosition moves it to a spawn point before
    /// play starts.
    /// </summary>
    public void StartGame()
    {
        Gamepanel("GamePanel");
        PlayerPosition();
    }
    public void Menu()
    {
        MenuManager.Next = false;
        StartCoroutine("LoadScene", "Menu");
        Gamepanel("LoadinPanel");
        // Leaving to the menu also requests an extra ad through AdsManager, which Restart and Next
        // do not do.
        AdsManager.Instance.ShowUnityHeyzappApplovin();
        AdsManager.Instance.HideNativeBanner();
    }
    /// <summary>
    /// This and the four methods below only open fixed store pages with Application.OpenURL; they
    /// touch no game state.
    /// </summary>
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dinosaur.hunter.free2");
    }

    public void DinosaurHunterFree()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.dinosaur.hunter.free.apps");
    }
    public void LionHunter()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.lion.hunter.game");
    }
    public void WildHunterFree()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.games.hunting.adventure.africa");
    }

    /// <summary>
    /// Maps a level number to the prefabs and Spawnpoint slots for that level. Slot numbers are
    /// zero-based, so Spawnpoint[28] is the marker W29; the highest slot used is 28, within the 30
    /// found in Start. Several levels reuse a slot, and some reuse slots 5, 8, 9 or 20, which
    /// InstantiateDeffender also fills.
    /// </summary>
    public void LevelDetail(int level)   //  DIROSAUR DETAIL IN EVERY LEVEL   //
    {
        // Levels 0 to 49 each have a case; level 0 spawns one STEGOSAURUS at W1.
        switch (level)
        {
            case 0: Instantiate(STEGOSAURUS, Spawnpoint[0].transform.position, Spawnpoint[0].transform.rotation);
                 break;
            case 1: Instantiate(PARASAUROLOPHUS, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
               break;
            case 2: Instantiate(STEGOSAURUS, Spawnpoint[2].transform.position, Spawnpoint[2].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[0].transform.position, Spawnpoint[0].transform.rotation);
                break;
            case 3: Instantiate(VELOCIRAPTOR, Spawnpoint[3].transform.position, Spawnpoint[3].transform.rotation);
                break;
            case 4: Instantiate(PARASAUROLOPHUS, Spawnpoint[4].transform.position, Spawnpoint[4].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                break;
            case 5: Instantiate(ANKYLOSAURUS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                break;
            case 6: Instantiate(STEGOSAURUS, Spawnpoint[6].transform.position, Spawnpoint[6].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[4].transform.position, Spawnpoint[4].transform.rotation);
                break;
            case 7: Instantiate(VELOCIRAPTOR, Spawnpoint[7].transform.position, Spawnpoint[7].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[0].transform.position, Spawnpoint[0].transform.rotation);
                break;
            case 8: Instantiate(ANKYLOSAURUS, Spawnpoint[8].transform.position, Spawnpoint[8].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                break;
            case 9: Instantiate(VELOCIRAPTOR, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                break;
            case 10: Instantiate(ANKYLOSAURUS, Spawnpoint[11].transform.position, Spawnpoint[11].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[12].transform.position, Spawnpoint[12].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                break;
            case 11: Instantiate(PARASAUROLOPHUS, Spawnpoint[13].transform.position, Spawnpoint[13].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[14].transform.position, Spawnpoint[14].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                break;
            case 12: Instantiate(VELOCIRAPTOR, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[16].transform.position, Spawnpoint[16].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[0].transform.position, Spawnpoint[0].transform.rotation);
                break;
            case 13: Instantiate(TRICERATOPS, Spawnpoint[17].transform.position, Spawnpoint[17].transform.rotation);
                break;
            case 14: Instantiate(SPINOSAURUS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                break;
            case 15: Instantiate(TRICERATOPS, Spawnpoint[23].transform.position, Spawnpoint[23].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[25].transform.position, Spawnpoint[25].transform.rotation);
                break;
            case 16: Instantiate(SPINOSAURUS, Spawnpoint[27].transform.position, Spawnpoint[27].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[28].transform.position, Spawnpoint[28].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                break;
            case 17: Instantiate(TRICERATOPS, Spawnpoint[26].transform.position, Spawnpoint[26].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[27].transform.position, Spawnpoint[27].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[28].transform.position, Spawnpoint[28].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                break;
            case 18: Instantiate(SPINOSAURUS, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                break;
            case 19: Instantiate(Ovi, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                break;
            case 20: Instantiate(TRICERATOPS, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                break;
            case 21: Instantiate(Ovi, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                Instantiate(Ovi, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                break;
            case 22: Instantiate(Ovi, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                Instantiate(Ovi, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[27].transform.position, Spawnpoint[27].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[2].transform.position, Spawnpoint[2].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                break;
            case 23: Instantiate(Dilo, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                break;
            case 24: Instantiate(BRONTAURUS, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                break;
            case 25: Instantiate(Dilo, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                Instantiate(Dilo, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                break;
            case 26: Instantiate(Ovi, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                Instantiate(Ovi, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[8].transform.position, Spawnpoint[8].transform.rotation);
                break;
            case 27: Instantiate(BRONTAURUS, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                break;
            case 28: Instantiate(Dilo, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                Instantiate(Dilo, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(Dilo, Spawnpoint[8].transform.position, Spawnpoint[8].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[2].transform.position, Spawnpoint[2].transform.rotation);
                break;
            case 29: Instantiate(TRex, Spawnpoint[0].transform.position, Spawnpoint[0].transform.rotation);
                break;
            case 30: Instantiate(STEGOSAURUS, Spawnpoint[0].transform.position, Spawnpoint[0].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(Ovi, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[12].transform.position, Spawnpoint[12].transform.rotation);
                break;
            case 31: Instantiate(TRex, Spawnpoint[11].transform.position, Spawnpoint[11].transform.rotation);
                Instantiate(TRex, Spawnpoint[12].transform.position, Spawnpoint[12].transform.rotation);
                Instantiate(TRex, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                break;
            case 32: Instantiate(STEGOSAURUS, Spawnpoint[13].transform.position, Spawnpoint[13].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[14].transform.position, Spawnpoint[14].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[25].transform.position, Spawnpoint[25].transform.rotation);
                break;
            case 33: Instantiate(PARASAUROLOPHUS, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[16].transform.position, Spawnpoint[16].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[0].transform.position, Spawnpoint[0].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[17].transform.position, Spawnpoint[17].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                break;
            case 34: Instantiate(VELOCIRAPTOR, Spawnpoint[17].transform.position, Spawnpoint[17].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                break;
            case 35: Instantiate(ANKYLOSAURUS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[2].transform.position, Spawnpoint[2].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[25].transform.position, Spawnpoint[25].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[12].transform.position, Spawnpoint[12].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[0].transform.position, Spawnpoint[0].transform.rotation);
                break;
            case 36: Instantiate(TRICERATOPS, Spawnpoint[23].transform.position, Spawnpoint[23].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[25].transform.position, Spawnpoint[25].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[27].transform.position, Spawnpoint[27].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[2].transform.position, Spawnpoint[2].transform.rotation);
                break;
            case 37: Instantiate(SPINOSAURUS, Spawnpoint[27].transform.position, Spawnpoint[27].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[28].transform.position, Spawnpoint[28].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[22].transform.position, Spawnpoint[22].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                break;
            case 38: Instantiate(Ovi, Spawnpoint[26].transform.position, Spawnpoint[26].transform.rotation);
                Instantiate(Ovi, Spawnpoint[27].transform.position, Spawnpoint[27].transform.rotation);
                Instantiate(Ovi, Spawnpoint[28].transform.position, Spawnpoint[28].transform.rotation);
                Instantiate(Ovi, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                Instantiate(Ovi, Spawnpoint[2].transform.position, Spawnpoint[2].transform.rotation);
                break;
            case 39: Instantiate(BRONTAURUS, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[25].transform.position, Spawnpoint[25].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                break;
            case 40: Instantiate(Dilo, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                Instantiate(Dilo, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                Instantiate(Dilo, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(Dilo, Spawnpoint[12].transform.position, Spawnpoint[12].transform.rotation);
                Instantiate(Dilo, Spawnpoint[19].transform.position, Spawnpoint[19].transform.rotation);
                Instantiate(Dilo, Spawnpoint[17].transform.position, Spawnpoint[17].transform.rotation);
                break;
            case 41: Instantiate(TRex, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                Instantiate(TRex, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(TRex, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(TRex, Spawnpoint[25].transform.position, Spawnpoint[25].transform.rotation);
                Instantiate(TRex, Spawnpoint[11].transform.position, Spawnpoint[11].transform.rotation);
                break;
            case 42: Instantiate(STEGOSAURUS, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[11].transform.position, Spawnpoint[11].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[25].transform.position, Spawnpoint[25].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[12].transform.position, Spawnpoint[12].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[22].transform.position, Spawnpoint[22].transform.rotation);
                break;
            case 43: Instantiate(TRICERATOPS, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(Ovi, Spawnpoint[27].transform.position, Spawnpoint[27].transform.rotation);
                Instantiate(Ovi, Spawnpoint[2].transform.position, Spawnpoint[2].transform.rotation);
                Instantiate(TRex, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(TRex, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                break;
            case 44: Instantiate(BRONTAURUS, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[11].transform.position, Spawnpoint[11].transform.rotation);
                Instantiate(TRex, Spawnpoint[10].transform.position, Spawnpoint[10].transform.rotation);
                Instantiate(TRex, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(Dilo, Spawnpoint[12].transform.position, Spawnpoint[12].transform.rotation);
                Instantiate(Dilo, Spawnpoint[17].transform.position, Spawnpoint[17].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[19].transform.position, Spawnpoint[19].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[0].transform.position, Spawnpoint[0].transform.rotation);
                break;
            case 45: Instantiate(SPINOSAURUS, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[19].transform.position, Spawnpoint[19].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[0].transform.position, Spawnpoint[0].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                Instantiate(STEGOSAURUS, Spawnpoint[2].transform.position, Spawnpoint[2].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[7].transform.position, Spawnpoint[7].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[18].transform.position, Spawnpoint[18].transform.rotation);
                break;
            case 46: Instantiate(TRex, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                Instantiate(TRex, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(TRex, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[19].transform.position, Spawnpoint[19].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[25].transform.position, Spawnpoint[25].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[11].transform.position, Spawnpoint[11].transform.rotation);
                Instantiate(Ovi, Spawnpoint[12].transform.position, Spawnpoint[12].transform.rotation);
                Instantiate(Ovi, Spawnpoint[23].transform.position, Spawnpoint[23].transform.rotation);
                Instantiate(Ovi, Spawnpoint[4].transform.position, Spawnpoint[4].transform.rotation);
                break;
            case 47: Instantiate(Dilo, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                Instantiate(Dilo, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(Dilo, Spawnpoint[8].transform.position, Spawnpoint[8].transform.rotation);
                Instantiate(Dilo, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(Dilo, Spawnpoint[18].transform.position, Spawnpoint[18].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[19].transform.position, Spawnpoint[19].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[25].transform.position, Spawnpoint[25].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[28].transform.position, Spawnpoint[28].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[4].transform.position, Spawnpoint[4].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[3].transform.position, Spawnpoint[3].transform.rotation);
                break;
            case 48: Instantiate(TRICERATOPS, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[19].transform.position, Spawnpoint[19].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[25].transform.position, Spawnpoint[25].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[1].transform.position, Spawnpoint[1].transform.rotation);
                break;
            case 49: Instantiate(STEGOSAURUS, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
                Instantiate(PARASAUROLOPHUS, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
                Instantiate(VELOCIRAPTOR, Spawnpoint[8].transform.position, Spawnpoint[8].transform.rotation);
                Instantiate(ANKYLOSAURUS, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
                Instantiate(TRICERATOPS, Spawnpoint[2].transform.position, Spawnpoint[2].transform.rotation);
                Instantiate(SPINOSAURUS, Spawnpoint[19].transform.position, Spawnpoint[19].transform.rotation);
                Instantiate(Ovi, Spawnpoint[15].transform.position, Spawnpoint[15].transform.rotation);
                Instantiate(BRONTAURUS, Spawnpoint[18].transform.position, Spawnpoint[18].transform.rotation);
                Instantiate(Dilo, Spawnpoint[22].transform.position, Spawnpoint[22].transform.rotation);
                Instantiate(TRex, Spawnpoint[12].transform.position, Spawnpoint[12].transform.rotation);
                break;
            // Any other level number spawns no dinosaurs here.
            default:
                break;
        }
    }


    /// <summary>
    /// Places the same four objects every level, whatever the level number: Comp at slot 9, Dime at
    /// slot 5, and Gastron at slots 8 and 20.
    /// </summary>
    void InstantiateDeffender()  //  DEFFENDER GAMEOBJECT HERE   //
    {
        Instantiate(Comp, Spawnpoint[9].transform.position, Spawnpoint[9].transform.rotation);
        Instantiate(Dime, Spawnpoint[5].transform.position, Spawnpoint[5].transform.rotation);
        Instantiate(Gastron, Spawnpoint[8].transform.position, Spawnpoint[8].transform.rotation);
        Instantiate(Gastron, Spawnpoint[20].transform.position, Spawnpoint[20].transform.rotation);
    }


    /// <summary>
    /// Picks one entry of PlayerSpawnPoint at random and copies its position and rotation to the
    /// player.
    /// </summary>
    void PlayerPosition()
    {
        // The integer form of Random.Range excludes its upper bound, so four spawn points give an
        // index from 0 to 3. An empty array gives 0, and the indexing below throws.
        int i = Random.Range(0, PlayerSpawnPoint.Length);
        Player.transform.position = PlayerSpawnPoint[i].transform.position;
        Player.transform.rotation = PlayerSpawnPoint[i].transform.rotation;

    }

    /// <summary>
    /// Waits three seconds after the last dinosaur is gone, then shows the level-complete screen
    /// once, if the game panel still shows. Togel starts true in Start and is cleared here, so
    /// later copies of this coroutine do nothing.
    /// </summary>
    IEnumerator Complete()
    {
        yield return new WaitForSeconds(3f);
        // Togel must be checked and cleared together with the panel switch. The LevelCompletePanel
        // case adds currentScore to the saved total and may unlock a level, so running it twice,
        // or after game over has banked the round, would pay out twice.
        if (Togel == true && GamePanel.activeSelf == true)
        {
            Gamepanel("LevelCompletePanel");
            Togel = false;
        }
    }

    IEnumerator LoadScene(string scene)
    {
        // The short delay gives the loading panel, switched on right after this coroutine starts,
        // time to appear before the load begins.
        yield return new WaitForSeconds(0.5f);
        Load = SceneManager.LoadSceneAsync(scene);

        // The loop runs once per frame until the scene finishes loading.
        while (!Load.isDone)
        {
            // AsyncOperation.progress runs from 0 to 1 and can pause near 0.9 while the new scene
            // activates, so the bar may stop short of full before the switch.
            LoadingBar.fillAmount = Load.progress;
            // A fill of 0.456 becomes 45.6, and "F0" rounds it to "46%".
            LoadingText.text = (LoadingBar.fillAmount * 100).ToString("F0") + "%";
            yield return null;
        }
    }
}
