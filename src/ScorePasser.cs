/*
 * Hands a finished game's name and score to the scoreboard: it loads build index 1, waits 0.1 s,
 * finds SystemScoreboard and adds the entry, then destroys itself. On wake, duplicates tagged
 * DontDestroy are removed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using BriraTro.Scoreboards;
using UnityEngine.SceneManagement;

public class ScorePasser : MonoBehaviour
{
    private string Name = "";
    private Scoreboard sb;
    private int Score;


    private void Awake()
    {
        if (GameObject.FindGameObjectsWithTag("DontDestroy").Length > 1)
        {
            Destroy(gameObject);
        }
    }

    public void GetScores(string name, int score)
    {
        Name = name;
        Score = score;
        SceneManager.LoadScene(1);
        // Started by name, so the string must match the coroutine's method name.
        StartCoroutine("SendToScoreboard");
    }

    IEnumerator SendToScoreboard()
    {
        // Gives scene 1 time to load before SystemScoreboard is looked up.
        yield return new WaitForSeconds(0.1f);
        sb = GameObject.Find("SystemScoreboard").GetComponent<Scoreboard>();
        sb.AddEntry(new ScoreboardEntryData { entryName = Name, entryScore = Score });
        Destroy(gameObject);
    }

}
