using UnityEngine;

/// <summary>
/// Lives on the GamePlay scene and ends the level: a win moves on to the next level, a loss plays
/// the same one again, both through the Loading scene.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager Instance;
    public const int LastLevel = 13;

    void Awake()
    {
        Instance = this;
    }

    public void LevelComplete()
    {
        // After the last level play goes back to the main menu.
        if (Preferences.Instance.Level >= LastLevel)
        {
            Application.LoadLevel("MainMenu");
            return;
        }
        Preferences.Instance.Level++;
        Application.LoadLevel("Loading");
    }

    public void GameOver()
    {
        Application.LoadLevel("Loading");
    }
}
