/*
 * Scoreboard back button: removes any ClearScores object, then loads the main menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ScoreBoardUI : MonoBehaviour
{
    public void MainMenu()
    {
        GameObject ClearScores = GameObject.Find("ClearScores");

        // With no ClearScores object present, the menu is loaded directly.
        if (ClearScores == null)
        {
            SceneManager.LoadScene(0);
            return;
        }

        Destroy(ClearScores.gameObject);
        SceneManager.LoadScene(0);
    }
}
