using UnityEngine;

public class MenuManager : MonoBehaviour
{
    /// <summary>
    /// The ground chosen, "Forest" or "Desert", which is also the game scene's name.
    /// </summary>
    public static string Sceneselected;
    /// <summary>
    /// Set by GameManager.Next and cleared by GameManager.Menu.
    /// </summary>
    public static bool Next;
    public LevelSelection Levels;

    /// <summary>
    /// Coming back with Next set, the menu moves straight on to the level after the last one.
    /// </summary>
    void Start()
    {
        if (Next)
            Levels.SelectLevel(LevelSelection.Levelno + 1);
    }

    public void SelectScene(string Scene)   //  GROUND BUTTONS  //
    {
        Sceneselected = Scene;
    }
}
