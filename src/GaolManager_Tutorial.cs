using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tutorial gaol with only cell 0 and door 0 wired up. Any index other than 0 hits a null entry.
/// </summary>
public class GaolManager_Tutorial : MonoBehaviour
{
    // unnecessary for tutorial but useful for expanded functionality
    private GameObject gameManager;
    private CriminalStore_Tutorial cs;
    private GameLogic_Tutorial gl;
    private int currentInGaol;
    private GameObject[] cellDoor = new GameObject[5];
    private DoorSlidingController_Tutorial[] ds = new DoorSlidingController_Tutorial[5];
    private GameObject[] gaolCells = new GameObject[5];
    private GaolCell_Tutorial[] gc = new GaolCell_Tutorial[5];
    private CellBreifBox_Tutorial cbb;
    private void Awake()
    {
        gameManager = GameObject.Find("GameManager");
        cs = gameManager.GetComponent<CriminalStore_Tutorial>();
        gl = gameManager.GetComponent<GameLogic_Tutorial>();
        cbb = gameManager.GetComponent<CellBreifBox_Tutorial>();
        // Scope manipulation to allow sliding doors and text
        cellDoor[0] = GameObject.Find("SlidingDoor1_0");
        ds[0] = cellDoor[0].GetComponent<DoorSlidingController_Tutorial>();
        
        // Scope manipulation to use array of personal cells
        gaolCells[0] = GameObject.Find("GaolCell0");
        gc[0] = gaolCells[0].GetComponent<GaolCell_Tutorial>();
        
    }

    // Generation of each criminal in their respective cell
    public void FindOpenCell(AccusedBaseClass criminal) // Find a cell that is empty and then create the criminal.
    {
        // Every prisoner is placed in cell 0, whether or not it is empty.
        gc[0].GenerateCellCriminal(0, criminal);
    }
    // When a cell closes in the gaol the player cant open another cell for a day, so that adds a sentence
    public void EmptyCellRoll(int days)
    {
        StartCoroutine(DelayDoorOperation(days));
        StartCoroutine(DelayDoorClose());
    }
    // Helper function for other method above. Also relates to door animation and time management
    IEnumerator DelayDoorOperation(int days)
    {
        // The number of days is used directly as a number of seconds to wait.
        yield return new WaitForSeconds(days);
        ds[0].OpenDoor();
        StartCoroutine(CloseDoor());
        yield break;
    }

    // Time managed by tutorial
    IEnumerator CloseDoor()
    {
        yield return new WaitForSeconds(10);
        ds[0].CloseDoor();
        // Each delayed open-and-close cycle lowers the jail count by one and advances the day.
        cs.currentInJail--;
        StartCoroutine(gl.NextDay());
        yield break;
    }
    // Due to animation and time management by tutorial
    IEnumerator DelayDoorClose()
    {
        yield return new WaitForSeconds(7);
        ds[0].CloseDoor();
        yield break;
    }
    // logic for the threat decrementer if player executed wrong person
    IEnumerator DelayThreat(AccusedBaseClass criminal)
    {
        yield return new WaitForSeconds(1);
        // For example, with 8 days left and a sentence of 8, the threat goes down by 160, and the
        // store clamps it back to 0.
        int Decrement = criminal.daysLeftInGaol + criminal.accusedSentence;
        cs.threat -= Decrement * 10;
    }
    // Important logic for the execution or release button. Calls the necesarry methods to remove the wrongly identified criminal and updates threat. Also calls the CBB to close
    public void ExecuteRelease(int index, AccusedBaseClass criminal)
    {
        gc[index].ClearSprites();
        currentInGaol--;
        // An unsealed prisoner leaves through the door, whose closing lowers the jail count.
        if (criminal.hasSeal) { StartCoroutine(DelayThreat(criminal)); cs.currentInJail--; }
        else
            StartCoroutine(DelayDoorOperation(0));
        gc[index].isEmpty = true;
    }

    public AccusedBaseClass GetCriminal(int index)
    {
        // An empty cell returns null, which the detail panel shows as blank with its buttons
        // disabled.
        if (gc[index].isEmpty == true)
        {
            return null;
        }
        else
            return gc[index].cl;
    }

    public void GetAccusedData() // When a criminal arrives execute death or release methods here
    {
        currentInGaol = cs.currentInJail;
    }
}
