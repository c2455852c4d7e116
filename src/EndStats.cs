/*
 * Fills the end-of-game stats panel: on each enable it finds the three labels and writes
 * GameLogic's day count and the sizes of CriminalStore's executed and released lists. The Next
 * button hands off to GameLogic.GameOverPassScore, which submits the score.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;


public class EndStats : MonoBehaviour
{
    GameLogic gl;
    CriminalStore cs;
    TextMeshProUGUI sorted;
    TextMeshProUGUI executed;
    TextMeshProUGUI released;
    Button nextButton;

    private EndStatState endState;

    private void Awake()
    {
        endState = EndStatState.First;
        gl = GameObject.Find("GameManager").GetComponent<GameLogic>();
        cs = GameObject.Find("GameManager").GetComponent<CriminalStore>();
    }

    /// <summary>
    /// Lookups run here rather than in Awake because GameObject.Find only returns active objects,
    /// and the labels are active once this panel is.
    /// </summary>
    void OnEnable()
    {
        nextButton = GetComponentInChildren<Button>();
        
        sorted = GameObject.Find("SortedAmount").GetComponent<TextMeshProUGUI>();
        executed = GameObject.Find("ExecutedAmount").GetComponent<TextMeshProUGUI>();
        released = GameObject.Find("ReleasedAmount").GetComponent<TextMeshProUGUI>();

        // days goes up by one per sorted card, so it serves as the sorted count.
        sorted.text = (gl.days.ToString());
        executed.text = (cs.executedCriminals.Count.ToString());
        released.text = (cs.releasedCriminals.Count.ToString());
    }

    public void NextButton()
    {
        gl.GameOverPassScore();
    }

}
