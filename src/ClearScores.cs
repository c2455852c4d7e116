using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using BriraTro.Scoreboards;
using UnityEngine.SceneManagement;

/// <summary>
/// Lives on across scene loads; destroys itself once the scoreboard or tutorial scene (build index
/// 1 or 2) is active unless it is clearing.
/// </summary>
public class ClearScores : MonoBehaviour
{
    Scoreboard sb;

    private void Awake()
    {
        // A second copy arriving with a reloaded scene removes itself so only one ClearScores
        // object remains.
        if (GameObject.FindGameObjectsWithTag("ClearScores").Length > 1)
        {
            Destroy(gameObject);
        }
    }

    private void Update()
    {
        int buildIndex = SceneManager.GetActiveScene().buildIndex;

        // list of builds after score has been received
        if (buildIndex == 1 || buildIndex == 2)
        {
            Destroy(gameObject);
        }
    }


    public void ClearScoresFunc()
    {
        // Disabled so Update no longer destroys this object in the scoreboard scene; the clearing
        // coroutine still runs and destroys it once the board is cleared.
        enabled = false;
        // Loading is deferred to the next frame, so the coroutine starts on this object before the
        // scoreboard scene exists.
        SceneManager.LoadScene(1);
        StartCoroutine(ClearScoreboardCo());
    }

    IEnumerator ClearScoreboardCo()
    {
        // Waits 0.1 s so the scoreboard scene has loaded and SystemScoreboard can be found.
        yield return new WaitForSeconds(0.1f);
        sb = GameObject.Find("SystemScoreboard").GetComponent<Scoreboard>();
        sb.ClearScores();

        Destroy(gameObject);
    }
}
