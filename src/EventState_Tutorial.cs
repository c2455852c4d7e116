/*
 * Runs the tutorial as a state machine over CurrentState. Awake starts at SamBox with the info box
 * open, only the first description page shown, every arrow hidden and the cell brief box switched
 * off. Each frame, Update applies the current state's visuals and writes GameLogic's tutState.
 * ButtonClick pages through each group of description states and, on a group's last page, closes
 * the info box and lets the cell brief box respond so the player can act. NextState, called once
 * that action is done (CellBreifBox_Tutorial.ExecuteButton is one caller), reopens the info box,
 * blocks the cell brief box again and moves on to the next group; Finish's button loads another
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EventState_Tutorial : MonoBehaviour
{
    private CardLogic cl;
    private CellBreifBox_Tutorial cbb;
    private GameLogic_Tutorial gl;
    private bool isOpen;
    private GameObject infoBox;
    private GameObject[] descs;
    private GameObject ArrowLeft;
    private GameObject ArrowRight;
    /// <summary>
    /// Public so CellBreifBox_Tutorial can hide this arrow whenever it opens a cell's box.
    /// </summary>
    public GameObject ArrowCell;
    private GameObject ArrowThreat;
    private GameObject card;
    public CurrentState currentState;

    // Variables required to create stage in the tutorial.

    void Awake()
    {
        // The starting state goes with the open info box and canDisplay = false set below, so
        // clicks on cells do nothing until the first pages have been read.
        currentState = CurrentState.SamBox;
        isOpen = false;
        cl = GameObject.Find("Card").GetComponent<CardLogic>();
        cbb = GameObject.Find("GameManager").GetComponent<CellBreifBox_Tutorial>();
        gl = GameObject.Find("GameManager").GetComponent<GameLogic_Tutorial>();
        infoBox = GameObject.Find("InfoCard");
        // Holds eight description pages, indexes 0 to 7. Each later state hides page n-1 and shows
        // page n: SamBox2 shows 1, SamBox3 shows 2, PhyBox 3, PhyBox2 4, ExReBox 5, ExReBox2 6 and
        // Finish 7.
        descs = new GameObject[8];
        descs[0] = GameObject.Find("Desc1");
        descs[1] = GameObject.Find("Desc2");
        descs[2] = GameObject.Find("Desc3");
        descs[3] = GameObject.Find("Desc4");
        descs[4] = GameObject.Find("Desc5");
        descs[5] = GameObject.Find("Desc6");
        descs[6] = GameObject.Find("Desc7");
        descs[7] = GameObject.Find("Desc8");
        ArrowLeft = GameObject.Find("ArrowLeft");
        ArrowRight = GameObject.Find("ArrowRight");
        ArrowCell = GameObject.Find("ArrowCell");
        ArrowThreat = GameObject.Find("ArrowThreat");
        ArrowLeft.SetActive(false);
        ArrowRight.SetActive(false);
        ArrowCell.SetActive(false);
        ArrowThreat.SetActive(false);
        card = GameObject.Find("Card");
        infoBox.SetActive(true);
        isOpen = true;
        cbb.canDisplay = false;
        // Hides every page first so that only page 0 is left visible once the next line runs.
        for (int i = 0; i < descs.Length; i++)
        {
            descs[i].SetActive(false);
        }
        descs[0].SetActive(true); // Active instructions set by tutorial on each screen for staging and instructions.
    }

    private void Update()
    {
        // Runs every frame, so each state's SetActive calls and tutState write repeat until the
        // state changes. SamAction sets tutState to Samuel, PhyAction sets Phyllis, and every
        // other state sets ExecuteRelease.
        switch (currentState)
        {
            case CurrentState.SamBox:
                {
                    gl.tutState = TutorialState.ExecuteRelease;
                    break;
                }
            case CurrentState.SamBox2:
                {
                    descs[0].SetActive(false);
                    descs[1].SetActive(true);
                    gl.tutState = TutorialState.ExecuteRelease;
                    break;
                }
            case CurrentState.SamBox3:
                {
                    descs[1].SetActive(false);
                    descs[2].SetActive(true);
                    gl.tutState = TutorialState.ExecuteRelease;
                    break;
                }
            case CurrentState.SamAction:
                {
                    ArrowLeft.SetActive(true);
                    gl.tutState = TutorialState.Samuel;
                    break;
                }
            // Clears any arrows left on screen from SamAction before Phyllis's pages are shown.
            case CurrentState.PhyBox:
                {
                    ArrowLeft.SetActive(false);
                    ArrowRight.SetActive(false);
                    ArrowCell.SetActive(false);                    
                    descs[2].SetActive(false);
                    descs[3].SetActive(true);
                    gl.tutState = TutorialState.ExecuteRelease;
                    break;
                }
            case CurrentState.PhyBox2:
                {
                    descs[3].SetActive(false);
                    descs[4].SetActive(true);
                    gl.tutState = TutorialState.ExecuteRelease;
                    break;
                }
            case CurrentState.PhyAction:
                {
                    ArrowRight.SetActive(true);
                    gl.tutState = TutorialState.Phyllis;
                    break;
                }
            case CurrentState.ExReBox:
                {
                    // Hides the card by disabling its SpriteRenderer rather than deactivating the
                    // object, and points the threat arrow at the bar.
                    card.GetComponent<SpriteRenderer>().enabled = false;
                    ArrowLeft.SetActive(false);
                    ArrowRight.SetActive(false);
                    ArrowCell.SetActive(false);
                    ArrowThreat.SetActive(true);
                    descs[4].SetActive(false);
                    descs[5].SetActive(true);
                    gl.tutState = TutorialState.ExecuteRelease;
                    break;
                }
            case CurrentState.ExReBox2:
                {
                    ArrowThreat.SetActive(false);
                    descs[5].SetActive(false);
                    descs[6].SetActive(true);
                    gl.tutState = TutorialState.ExecuteRelease;
                    break;
                }
            // No arrows change here; ArrowCell is switched on by ButtonClick when it leaves
            // ExReBox2, so it stays on until Finish hides it.
            case CurrentState.ExReAction:
                {
                    gl.tutState = TutorialState.ExecuteRelease;
                    break;
                }
            case CurrentState.Finish:
                {
                    ArrowLeft.SetActive(false);
                    ArrowRight.SetActive(false);
                    ArrowCell.SetActive(false);
                    descs[6].SetActive(false);
                    descs[7].SetActive(true);
                    gl.tutState = TutorialState.ExecuteRelease;
                    break;
                }
        }
    }
    // Button click has a case of which button belongs to which state in the tutorial and replaces the desc box (Set's game to inactive!) and some case's also swaps the stage depending on what the player has done.
    public void ButtonClick()
    {
        // Action states have no case, so a button click during SamAction, PhyAction or ExReAction
        // leaves the state unchanged.
        switch (currentState)
        {
            case CurrentState.SamBox:
                {

                    currentState = CurrentState.SamBox2;
                    break;
                }
            case CurrentState.SamBox2:
                {
                    currentState = CurrentState.SamBox3;
                    break;
                }
            case CurrentState.SamBox3:
                {
                    // Closing the box takes three steps together: hide it, clear isOpen and set
                    // canDisplay so CellBreifBox_Tutorial answers clicks again. Without canDisplay
                    // the player could not open a cell and reach NextState.
                    infoBox.SetActive(false);
                    isOpen = false;
                    cbb.canDisplay = true;
                    currentState = CurrentState.SamAction;
                    break;
                }
            case CurrentState.PhyBox:
                {
                    currentState = CurrentState.PhyBox2;
                    break;
                }
            case CurrentState.PhyBox2:
                {
                    infoBox.SetActive(false);
                    isOpen = false;
                    cbb.canDisplay = true;
                    currentState = CurrentState.PhyAction;
                    break;
                }
            case CurrentState.ExReBox:
                {
                    currentState = CurrentState.ExReBox2;
                    break;
                }
            case CurrentState.ExReBox2:
                {
                    infoBox.SetActive(false);
                    isOpen = false;
                    cbb.canDisplay = true;
                    ArrowCell.SetActive(true);
                    currentState = CurrentState.ExReAction;
                    break;
                }
            case CurrentState.Finish:
                {
                    // Loads the scene at build index 3 in the build settings.
                    SceneManager.LoadScene(3);
                    break;
                }
        }
    }
    // Mini tutorial state machine logic, advances the stage once the player has acted
    public void NextState()
    {
        // Only the three action states react; a call in any other state does nothing. One call per
        // action phase moves SamAction to PhyBox, PhyAction to ExReBox and ExReAction to Finish.
        switch (currentState)
        {
            case CurrentState.SamAction:
                {
                    // Reopens the info box and blocks the cell brief box so the next pages must be
                    // clicked through before the player can act again.
                    infoBox.SetActive(true);
                    isOpen = true;
                    cbb.canDisplay = false;
                    currentState = CurrentState.PhyBox;
                    break;
                }
            case CurrentState.PhyAction:
                {
                    infoBox.SetActive(true);
                    isOpen = true;
                    cbb.canDisplay = false;
                    currentState = CurrentState.ExReBox;
                    break;
                }
            case CurrentState.ExReAction:
                {
                    infoBox.SetActive(true);
                    isOpen = true;
                    cbb.canDisplay = false;
                    currentState = CurrentState.Finish;
                    break;
                }
        }
    }
}
