using System.Collections.Generic;
using UnityEngine;

public class CriminalStore : MonoBehaviour
{
    private GameObject gameManager;
    private CriminalGenerator cg;
    private GameLogic gl;

    GameObject progressBar;
    ProgressBar pb;
    GaolManager gm;

    int previousCriminalsFree = 0;
    int previousCriminalsGuilty = 0;
    int criminalsPassedThrough = 0;
    int threat = 0;

    [HideInInspector]
    public int currentInJail = 0; // Current Number of Criminals in Jail.

    bool cellsFull = false;

    //Current Criminal
    AccusedBaseClass currentCriminal;

    //Lists
    [HideInInspector]
    public List<AccusedBaseClass> freeCriminals = new List<AccusedBaseClass>();

    [HideInInspector]
    public List<AccusedBaseClass> guiltyCriminals = new List<AccusedBaseClass>();

    [HideInInspector]
    public List<AccusedBaseClass> executedCriminals = new List<AccusedBaseClass>();

    [HideInInspector]
    public List<AccusedBaseClass> releasedCriminals = new List<AccusedBaseClass>();

    //Scripts
    public AudioScript audioScript;

    private void Awake()
    {
        progressBar = GameObject.Find("Progress Bar");
        gameManager = GameObject.Find("GameManager");
        audioScript = GameObject.Find("AudioObject").GetComponent<AudioScript>();
        cg = gameManager.GetComponent<CriminalGenerator>();
        gl = gameManager.GetComponent<GameLogic>();
        pb = progressBar.GetComponent<ProgressBar>();
        gm = gameManager.GetComponent<GaolManager>();
    }

    /// <summary>
    /// Threat is clamped to 0..100 every frame, so values pushed past either bound by a verdict are
    /// pulled back before the bar shows them.
    /// </summary>
    void Update()
    {
        criminalsPassedThrough = previousCriminalsFree + previousCriminalsGuilty; // calculates how many criminals have gone through last.
        if (threat < 0)
        {
            threat = 0;
        }
        if (threat > 100)
        {
            threat = 100;
        }
        pb.UpdateCurrent(threat);
        MaxCellTest();
    }

    public void UpdateCurrentCriminal(AccusedBaseClass criminal)
    {
        currentCriminal = criminal;
    }

    public void StoreCriminalFree(int days)
    {
        freeCriminals.Add(currentCriminal);
        audioScript.playFreedom();
        // Freeing adds five threat per sentence point: a sentence of 4 adds 20.
        threat += GetThreatToAdd(currentCriminal);
        previousCriminalsFree++;

        //Call CellRoll to Empty Cells according to Accused Release Days
        gm.EmptyCellRoll(days);

        //Start New Round Logic
        cg.GenerateCriminal();
    }
    //Get Amount of Threat to Add based on Accused Sentence
    private int GetThreatToAdd(AccusedBaseClass crim)
    {
        return crim.accusedSentence*5;
    }

    public void StoreCriminalGuilty(int days)
    {
        // Release day is the current day plus the sentence: sentenced on day 3 for 4 gives release
        // day 7, matched exactly by EmptyCellRoll.
        currentCriminal.accusedSentenceDay = days;
        currentCriminal.accusedReleaseDay = currentCriminal.accusedSentence + days;
        guiltyCriminals.Add(currentCriminal);
        audioScript.playDoorLock();
        threat -= GetThreatToMinus(currentCriminal);
        previousCriminalsGuilty++;
        // The count is raised before the cell is assigned; FindOpenCell does nothing if no cell is
        // free, so the count and the cells can disagree when the jail is full.
        currentInJail++;
        gm.FindOpenCell(currentCriminal);

        //Call CellRoll to Empty Cells according to Accused Release Days
        gm.EmptyCellRoll(days);

        //Start New Round Logic
        cg.GenerateCriminal();
    }

    //Get Amount of Threat to Minus based on Accused Sentence
    private int GetThreatToMinus(AccusedBaseClass crim)
    {
       // Jailing lowers threat by the sentence itself, one fifth of what freeing the same prisoner
       // would add.
       return crim.accusedSentence;
    }

    public void MinusExecuteThreat(AccusedBaseClass crim)
    {
        int minusThreat = 0;
        // Executing lowers threat by ten per sentence point: a sentence of 3 removes 30.
        minusThreat = crim.accusedSentence * 10;
        threat -= minusThreat;
    }
    public void AddReleaseThreat(AccusedBaseClass crim)
    {
        int addThreat = 0;
        // Releasing uses days still left, not the full sentence: 2 days left adds 20.
        addThreat = crim.daysLeftInGaol * 10;
        threat += addThreat;
    }
    //Tests cell capacity against the five cells and reports it to the gl script.
    public void MaxCellTest()
    {
        if(currentInJail == 5)
        {
            cellsFull = true;
            gl.CellsFull(cellsFull);
        }
        if(currentInJail < 5)
        {
            cellsFull = false;
            gl.CellsFull(cellsFull);
        }
        if(currentInJail < 5 && cellsFull)
        {
            cellsFull = false;
            gl.CellsFull(cellsFull);
        }
    }
}
