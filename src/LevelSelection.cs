using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour
{
    /// <summary>
    /// Static, so the game scene reads the chosen level and its texts after the menu is gone.
    /// </summary>
    public static int Levelno;
    public static string MissionDescriptionText, LvLRewardText;
    /// <summary>
    /// Each level's mission and reward text, index 0 for level 0, set in the Inspector.
    /// </summary>
    public string[] MissionTexts, RewardTexts;

    /// <summary>
    /// Called by the level buttons. A level above the saved progress of the chosen ground
    /// ("ForestLevel" or "DesertLevel", which GameManager unlocks) stays locked.
    /// </summary>
    public void SelectLevel(int level)   //  LEVEL BUTTONS  //
    {
        if (level > PlayerPrefs.GetInt(MenuManager.Sceneselected + "Level"))
            return;
        Levelno = level;
        MissionDescriptionText = MissionTexts[level];
        LvLRewardText = RewardTexts[level];
        SceneManager.LoadScene(MenuManager.Sceneselected);
    }
}
