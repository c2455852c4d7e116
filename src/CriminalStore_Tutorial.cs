using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds the threat value and the jail count for the tutorial, and turns swipe results into gaol
/// actions.
/// </summary>
public class CriminalStore_Tutorial : MonoBehaviour
{
    //Need to store all the criminal data for CBB and to be manipulated by the
    //player using swipe functionality

    private GameObject gameManager;
    private CriminalGenerator_Tutorial cg;
    private GameLogic_Tutorial gl;
    private GameObject progressBar;
    private ProgressBar_Tutorial pb;
    private GaolManager_Tutorial gm;
    private FillCard_Tutorial fc;
    private GameObject card;

    [HideInInspector]
    public List<AccusedBaseClass> freeCriminals = new List<AccusedBaseClass>();// List of criminals that player noted as free
    [HideInInspector]
    public List<AccusedBaseClass> guiltyCriminals = new List<AccusedBaseClass>();// List of criminals that player noted as guilty


    private int previousCriminalsFree = 0;//Next two are to keep track of how many criminals have passed through the gaol
    private int previousCriminalsGuilty = 0;
    private int criminalsPassedThrough = 0;// to keep track of total number of criminals through gaol to determine the next date
    public int currentInJail = 0; // how many in jail define the cell as full
    public int threat = 0; // outcome varible of the game
    private bool cellsFull = false;// checks whether cells are full or not
    private AccusedBaseClass currentCriminal;
    public AudioScript audioScript;
    private void Awake()
    {
        gameManager = GameObject.Find("GameManager");
        cg = gameManager.GetComponent<CriminalGenerator_Tutorial>();
        gl = gameManager.GetComponent<GameLogic_Tutorial>();
        progressBar = GameObject.Find("Progress Bar");
        pb = progressBar.GetComponent<ProgressBar_Tutorial>();
        audioScript = GameObject.Find("AudioObject").GetComponent<AudioScript>();
        gm = gameManager.GetComponent<GaolManager_Tutorial>();
        card = GameObject.Find("Card");
        fc = card.GetComponent<FillCard_Tutorial>();
    }

    /// <summary>
    /// Every frame it clamps the threat to 0–100 before pushing it to the bar. That means changes
    /// elsewhere can overshoot for up to one frame.
    /// </summary>
    void Update() // Used to constantly check how many criminals are in the gaol and how many that the player has seen to then display the exit sign at a certain time.
    {

        // Needed for progress of the Criminal.
        criminalsPassedThrough = previousCriminalsFree + previousCriminalsGuilty;
        if(threat < 0) { threat = 0; } // Threat meter cant go below 0.
        if(threat > 100) { threat = 100; } // Threat meter cant go above 100.
        pb.UpdateCurrent(threat);
        MaxCellTest();
    }
    // Updates the current criminal.
    public void UpdateCurrentCriminal(AccusedBaseClass criminal)
    {
        currentCriminal = criminal;
    }
    // This method is fired if player releases a criminal
    public void StoreCriminalFree(int days) // Called by FillCard
    {
        audioScript.playFreedom();
        // A release adds 20 threat, for example taking 0 to 20 and capped at 100 by Update.
        threat += 20; // Threat level increments
        gm.EmptyCellRoll(days); // triggers opening of cell door
        fc.SetCardEmpty(); // fillscard to generate next criminal
    }
    // similar principles as above but adds a sentence due to player guilty identification
    public void StoreCriminalGuilty(int days)
    {
        // A guilty prisoner is given 8 days left, and the release day is set to 8 after the
        // sentence day.
        currentCriminal.accusedSentenceDay = days;
        currentCriminal.accusedReleaseDay = 8 + days;
        currentCriminal.daysLeftInGaol = 8;
        audioScript.playDoorLock();
        currentInJail++;
        gm.FindOpenCell(currentCriminal);
        gm.EmptyCellRoll(days);
        // After the guilty verdict, the next card is always the scripted Phyllis card, whatever
        // prisoner was judged.
        fc.GenPhyllis(); // Due to tutorial, hard coded
    }
    // checks cells filled and communicates with gamelogic so gamestate = cellsfull phase
    public void MaxCellTest()
    {
        // The tutorial has a single cell, so one prisoner counts as full.
        if (currentInJail == 1)
        {
            cellsFull = true;
            gl.CellsFull(cellsFull);
        }
        if (currentInJail < 1)
        {
            cellsFull = false;
            gl.CellsFull(cellsFull);
        }
        // This case is already handled by the branch just above, so it never changes the outcome.
        if (currentInJail < 1 && cellsFull)
        {
            cellsFull = false;
            gl.CellsFull(cellsFull);
        }
    }
}
