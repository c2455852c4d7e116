using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Cell detail panel for the tutorial. A click on a listed cell opens it, a click on the same cell
/// or on the background closes it, and the execute button finishes the Samuel step.
/// </summary>
public class CellBreifBox_Tutorial : MonoBehaviour
{

    private Collider[] cellsArray;
    private GameObject cellOverview;
    private CardLogic cl;
    private GaolManager_Tutorial gm;
    private BackButtonOverview bbo;
    private CriminalStore_Tutorial cs;
    private GameLogic_Tutorial gl;
    private EventState_Tutorial est;

    private SpriteRenderer srFace;
    private SpriteRenderer srNumber;
    private SpriteRenderer srHair;
    private SpriteRenderer srFacialHair;
    private SpriteRenderer srNumRenderer;
    private SpriteRenderer srCrime;
    private SpriteRenderer srStamp;

    private Collider currentCellOpen;

    private TMPro.TextMeshProUGUI crimeDesc;
    private TMPro.TextMeshProUGUI crimName;
    private TMPro.TextMeshProUGUI ThreatMinus;
    private TMPro.TextMeshProUGUI ThreatPlus;

    private Sprite[] numerals;
    private Sprite stamp;

    private Button executeBut;
    private Button releaseBut;
    private GameObject arrowButton;
    public bool canDisplay; //If code is not triggerable
    public bool isDisplay; // Determines if box displays
    private AccusedBaseClass CrimExecute; // The AccusedBaseclass to ExecuteOrRelease
    private int Index; // the array index of the CellBreif ExecuteOrRelease

    private int numOfExecutes;
    void Awake()
    {
        cellOverview = GameObject.Find("CellOverview");
        // Everything in Awake after this point assumes the panel object exists in the scene.
        // GameObject.Find cannot return it once it is inactive, so this lookup has to happen
        // before it is turned off.
        cellOverview.SetActive(false); // Starts of as deactivated instead of an alpha of 0 as that will make it visible if the alpha will be changed to 1 or 255.
        cl = GameObject.Find("Card").GetComponent<CardLogic>();
        gm = GameObject.Find("GameManager").GetComponent<GaolManager_Tutorial>();
        cs = GameObject.Find("GameManager").GetComponent<CriminalStore_Tutorial>();
        gl = GameObject.Find("GameManager").GetComponent<GameLogic_Tutorial>();
        est = GameObject.Find("GameManager").GetComponent<EventState_Tutorial>();

        // Array contains the colliders that trigger the cellbreif box. Each collider will be placed within the array manually.
        // array will have (5) slots instead of (6) due to GaolCell6 being final cell that the player can't click and get access to. 
        cellsArray = new Collider[5];
        // Only slot 0 is filled. The other slots stay null, and a null collider never equals a
        // raycast hit, so only GaolCell0 can open the panel.
        cellsArray[0] = GameObject.Find("GaolCell0").GetComponent<Collider>();

        canDisplay = true;
        isDisplay = false;

        // Index n holds the sprite for n+1, so the days left are shown at daysLeftInGaol - 1, which
        // must be between 0 and 9, or the lookup throws.
        numerals = new Sprite[10];
        numerals[0] = Resources.Load<Sprite>("Sprites/Numerals/1x10");
        numerals[1] = Resources.Load<Sprite>("Sprites/Numerals/2x10");
        numerals[2] = Resources.Load<Sprite>("Sprites/Numerals/3x10");
        numerals[3] = Resources.Load<Sprite>("Sprites/Numerals/4x10");
        numerals[4] = Resources.Load<Sprite>("Sprites/Numerals/5x10");
        numerals[5] = Resources.Load<Sprite>("Sprites/Numerals/6x10");
        numerals[6] = Resources.Load<Sprite>("Sprites/Numerals/7x10");
        numerals[7] = Resources.Load<Sprite>("Sprites/Numerals/8x10");
        numerals[8] = Resources.Load<Sprite>("Sprites/Numerals/9x10");
        numerals[9] = Resources.Load<Sprite>("Sprites/Numerals/10x10");
        stamp = Resources.Load<Sprite>("Sprites/Stamp");
    }

    // Update is called once per frame
    void Update()
    {
        CellClickText();
    }

    private void CellClickText()
    {
        RaycastHit hit;
        if (Input.GetMouseButtonDown(0))
        {
            if (canDisplay) // Meeting certain condition to Show CBB
            {
                if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, Mathf.Infinity))
                {
                    // If the card object has been removed, clicks are ignored, because the close
                    // path needs its CardLogic.
                    if (!GameObject.Find("Card")) { return; }
                    // currentCellOpen is cleared 0.1 s after a close, so a second click on the
                    // same cell inside that window takes this branch again.
                    if (hit.collider == currentCellOpen) // If CBB is currently open then this will close the CBB
                    {
                        cellOverview.SetActive(false);
                        cl = GameObject.Find("Card").GetComponent<CardLogic>();
                        isDisplay = false;
                        cl.canReceive = true;
                        // arrowButton is only assigned in DisplayBox, so this branch relies on the
                        // panel having been opened at least once.
                        arrowButton.SetActive(true);
                        StartCoroutine(IsDisplayDelayFalse());
                    }
                    else
                    {
                        for (int i = 0; i < cellsArray.Length; i++) // Goes through the array to set the correct data that relates to the cell that has been clicked.
                        {
                            if (hit.collider == cellsArray[i])
                            {
                                // isDisplay is set 0.1 s later rather than now, so the background
                                // check further down in this same frame cannot close the panel
                                // that was just opened.
                                StartCoroutine(IsDisplayBool());
                                AccusedBaseClass Criminal = gm.GetCriminal(i);
                                currentCellOpen = cellsArray[i];
                                DisplayBox(i, Criminal);
                                SetGlobalValues(i, Criminal); // Sets the global values for The Execute or Release
                            }
                        }
                    }
                }
            }

        }
        // This is a second pass over the same click. It runs whether or not canDisplay is true, so
        // the panel can still be closed while opening is locked.
        RaycastHit hitt;
        if (Input.GetMouseButtonDown(0)) // Checks to see if mouse has been clicked anyWhere off the CBB and also checks to see if CBB was actively open.
        {
            if (isDisplay)
            {
                if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hitt, Mathf.Infinity)) // Checks to see where the player has clicked on the screen.
                {
                    // The CellOverview tag test is always true once the tag equals BackGround. The
                    // cell check keeps a click on a cell collider from counting as a background
                    // click.
                    if (hitt.collider.tag == "BackGround" && hitt.collider.tag != "CellOverview" && !HitCellBool(hitt)) // Checks to see if it's the background and if the player hasn't clicked on the cell colliders.
                    {
                        cellOverview.SetActive(false);
                        cl = GameObject.Find("Card").GetComponent<CardLogic>();
                        isDisplay = false;
                        cl.canReceive = true;
                        arrowButton.SetActive(true);
                        StartCoroutine(IsDisplayDelayFalse());
                    }
                }
            }
        }
    }

    IEnumerator IsDisplayBool()
    {
        yield return new WaitForSeconds(0.1f);
        isDisplay = true;
    }
    /// <summary>
    /// Returns true when the hit collider is one of the clickable cells.
    /// </summary>
    private bool HitCellBool(RaycastHit hit) // Checks to see if the player has clicked on the Cell colliders if true true return will be false if false it will return.
    {
        bool retB = false;
        for (int i = 0; i < cellsArray.Length; i++)
        {
            if (hit.collider == cellsArray[i])
            {
                retB = true;

            }
        }
        return retB;
    }

    private void DisplayBox(int arrayIndex, AccusedBaseClass criminal) // Updates the CBB with the various criminal values from criminal store
    {
        // Card swipes are blocked while the panel is open. Both close paths turn them back on.
        cl.canReceive = false;
        cellOverview.SetActive(true);
        // est is needed here to hide the tutorial arrow that points at the cell.
        est.ArrowCell.SetActive(false);
        // Together with IsDisplayBool, this sets isDisplay twice after the same 0.1 s delay.
        // Either one alone would give the same result.
        StartCoroutine(IsDisplayDelayTrue());
        // These lookups run on every open because the child objects only exist while cellOverview
        // is active.
        srFace = GameObject.Find("HeadSpriteOverview").GetComponent<SpriteRenderer>();
        srHair = GameObject.Find("HairSpriteOverview").GetComponent<SpriteRenderer>();
        srFacialHair = GameObject.Find("FacialHairSpriteOverview").GetComponent<SpriteRenderer>();
        srNumRenderer = GameObject.Find("NumberSpriteOverview").GetComponent<SpriteRenderer>();
        srCrime = GameObject.Find("CrimeSpriteOverview").GetComponent<SpriteRenderer>();
        srStamp = GameObject.Find("StampSpriteOverview").GetComponent<SpriteRenderer>();

        crimeDesc = GameObject.Find("CrimeDescOverview").GetComponent<TMPro.TextMeshProUGUI>();
        crimName = GameObject.Find("CriminalNameOverview").GetComponent<TMPro.TextMeshProUGUI>();
        ThreatMinus = GameObject.Find("ThreatMinus").GetComponent<TMPro.TextMeshProUGUI>();
        ThreatPlus = GameObject.Find("ThreatPlus").GetComponent<TMPro.TextMeshProUGUI>();

        executeBut = GameObject.Find("ExecuteButton").GetComponent<Button>();
        releaseBut = GameObject.Find("ReleaseButton").GetComponent<Button>();

        arrowButton = GameObject.Find("ArrowButton");

        arrowButton.SetActive(false);

        if (criminal == null)
        {
            // Set's the CBB to inactive if nobody is in the cell.
            executeBut.interactable = false;
            releaseBut.interactable = false;
            srFace.sprite = null;
            srHair.sprite = null;
            srFacialHair.sprite = null;
            srNumRenderer.sprite = null;
            srCrime.sprite = null;
            srStamp.sprite = null;
            crimeDesc.text = null;
            crimName.text = null;
            ThreatMinus.text = null;
            ThreatPlus.text = null;
            arrowButton.SetActive(false);
        }
        else
        {
            // Updates CBB with criminal values...

            srFace.sprite = criminal.headSprite;
            srHair.sprite = criminal.hairSprite;
            srFacialHair.sprite = criminal.facialHairSprite;
            srCrime.sprite = criminal.crimeSprite;
            if (criminal.hasSeal)
            {
                srStamp.sprite = stamp;
            }
            else
                srStamp.sprite = null;
            crimeDesc.text = criminal.accusedCrimeDesc;
            crimName.text = criminal.accusedName;
            // Each threat line shows the value times ten. For example, a sentence of 8 shows "-
            // 80" and 8 days left shows "+ 80".
            ThreatMinus.text = "- " + (criminal.accusedSentence * 10);
            ThreatPlus.text = "+ " + (criminal.daysLeftInGaol * 10);
            srNumRenderer.sprite = numerals[criminal.daysLeftInGaol - 1];

            if (criminal.hasSeal) // Criminal has seal so make it so that player can't use release button
            {
                releaseBut.interactable = false;
                executeBut.interactable = false;
                if (gl.numOfExecutes > 0) // Only if player still has executions left will execute button be active.
                {
                    executeBut.interactable = true;
                    arrowButton.SetActive(true);
                }
            }
            else if (!gl.SamChoice)
            {
                executeBut.interactable = false;
                releaseBut.interactable = false;
                arrowButton.SetActive(false);
            }
            else
            {
                executeBut.interactable = false;
                releaseBut.interactable = true;
            }
        }
    }
    // Small delay used so that player doesn't instantly close the CBB.
    IEnumerator IsDisplayDelayTrue()
    {
        yield return new WaitForSeconds(0.1f);
        isDisplay = true;
    }
    // Small delay used so that player doesn't instantly open the CBB
    IEnumerator IsDisplayDelayFalse()
    {
        yield return new WaitForSeconds(0.1f);
        isDisplay = false;
        currentCellOpen = null;
    }
    public void SetGlobalValues(int index, AccusedBaseClass crimExecute)
    {
        Index = index;
        CrimExecute = crimExecute;
    }
    public void ExecuteButton()
    {
        // Execution only does anything after the Samuel choice has been made. Before that, the
        // click is ignored.
        if (gl.SamChoice)
        {
            srFace.sprite = null;
            srHair.sprite = null;
            srFacialHair.sprite = null;
            srNumRenderer.sprite = null;
            srCrime.sprite = null;
            crimeDesc.text = null;
            crimName.text = null;
            ThreatMinus.text = null;
            ThreatPlus.text = null;
            // This is subtracted on top of the DelayThreat decrement inside ExecuteRelease.
            // CriminalStore clamps the threat to 0 or more on the next frame.
            cs.threat -= 80; // 2 less due to Killing Sam but still so the threat can progress.
            gm.ExecuteRelease(Index, CrimExecute);
            cellOverview.SetActive(false);
            // The order matters. The gaol state is cleared first, then the tutorial moves from
            // ExReAction to Finish.
            est.NextState();
        }
    }
    public void ReleaseButton()
    {
    }
}
