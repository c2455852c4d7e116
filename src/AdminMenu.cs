/*
 * Admin screen actions: quit the application, or have the ClearScores object found on wake wipe
 * the scoreboard.
 */
using UnityEngine;

public class AdminMenu : MonoBehaviour
{
    private ClearScores cs;

    private void Awake()
    {
        cs = GameObject.Find("ClearScores").GetComponent<ClearScores>();
    }

    public void ExitGame()
    {
        Application.Quit();
    }

    public void ClearScoreBoard()
    {
        cs.ClearScoresFunc();
    }
}
