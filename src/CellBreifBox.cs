/*
 * Shows a detail panel for a gaol cell when the player clicks one of five cell colliders, and runs
 * the execute and release actions from that panel. Each left click is raycast from the main
 * camera. Clicking a cell fills the panel from GaolManager's occupant at that index and records
 * the index and criminal; clicking the same cell again or the background closes the panel. Short
 * coroutines set isDisplay a tenth of a second later, and CardLogic.canReceive is switched off
 * while the panel is open. The button handlers reuse the stored index and criminal, free the cell
 * through GaolManager, and adjust threat and the history lists in CriminalStore.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class CellBreifBox : MonoBehaviour
{   
    Collider[] cellsArray; // Array of Gaol Cells Collider.
    GameObject cellOverview; // Game Object of the Cell Overview Box.
    CardLogic cl; // Script of CardLogic.
    GaolManager gm; // Script of GaolManager.
    BackButtonOverview bbo;
    CriminalStore cs; // Script of CriminalStore.
    GameLogic gl; // Script of GameLogic

    SpriteRenderer srFace; // Head Sprite of Criminal.
    SpriteRenderer srNumber; // Number of Sentence of Criminal.
    SpriteRenderer srHair; // Hair  of Criminal.
    SpriteRenderer srFacialHair; // Facial Hair of Criminal.

    SpriteRenderer srNumRenderer; // Number of Cells Overview Box.
    SpriteRenderer srCrime; // Crime Image of the Criminal.

    SpriteRenderer srStamp; // Stamp of importance status of Criminal

    [HideInInspector]
    public Collider currentCellOpen; // The current cell open.

    TextMeshProUGUI crimeDesc; // Crime Description of cell overview after word wrap.
    TextMeshProUGUI crimName; // The Name of the Criminal.
    TextMeshProUGUI ThreatMinus; // Amount of Threat Minus an cell Overview.
    TextMeshProUGUI ThreatPlus; // Amount of Threat Add an cell Overview.

    /// <summary>
    /// Entry k is the sprite for the value k+1, so a value of 3 reads numerals[2]; there is no
    /// entry for values outside 1 to 10.
    /// </summary>
    Sprite[] numerals; //Numerals for Numbered Sentence.
    Sprite stamp;

    Button executeBut;
    Button releaseBut;

    [HideInInspector]
    public bool canDisplay; // boolean for can display.

    [HideInInspector]
    public bool isDisplay; // boolean for is display.


    /// <summary>
    /// Index and CrimExecute are set together on each cell click and stay set after the panel
    /// closes. ExecuteButton and ReleaseButton act on whatever they last held.
    /// </summary>
    int Index; // The Index of the Cell.
    AccusedBaseClass CrimExecute; // The Criminal to execute.

    int numOfExecutes = 0; 

    //Script
    public AudioScript audioScript;

    void Awake()
    {
        // The panel is found before it is hidden because GameObject.Find only returns active
        // objects; the panel then starts closed.
        cellOverview = GameObject.Find("CellOverview");
        cellOverview.SetActive(false);
        cl = GameObject.Find("Card").GetComponent<CardLogic>();
        gm = GameObject.Find("GameManager").GetComponent<GaolManager>();
        cs = GameObject.Find("GameManager").GetComponent<CriminalStore>();
        gl = GameObject.Find("GameManager").GetComponent<GameLogic>();

        // Slot i must match cell index i in GaolManager, because the index of the hit collider is
        // passed straight to GetCriminal.
        cellsArray = new Collider[5];
        cellsArray[0] = GameObject.Find("GaolCell0").GetComponent<Collider>();
        cellsArray[1] = GameObject.Find("GaolCell1").GetComponent<Collider>();
        cellsArray[2] = GameObject.Find("GaolCell2").GetComponent<Collider>();
        cellsArray[3] = GameObject.Find("GaolCell3").GetComponent<Collider>();
        cellsArray[4] = GameObject.Find("GaolCell4").GetComponent<Collider>();

        canDisplay = true;
        isDisplay = false;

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

    void Update()
    {
        CellClickText();
    }

    private void CellClickText()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (canDisplay == true)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit, Mathf.Infinity))
                {
                    // Clicking the cell whose panel is already open closes it; the return keeps
                    // the loop below from reopening it on the same click.
                    if (hit.collider == currentCellOpen)
                    {
                        cellOverview.SetActive(false);
                        cl = GameObject.Find("Card").GetComponent<CardLogic>();
                        isDisplay = false;
                        cl.canReceive = true;
                        StartCoroutine(IsDisplayDelayFalse());
                        return;
                    }
                    // A hit on cell i stores that collider as the open cell, fills the panel with
                    // GaolManager's occupant for index i, and records the index and criminal for
                    // the buttons. isDisplay only turns true 0.1s later.
                    for (int i = 0; i < cellsArray.Length; i++)
                    {
                        
                        if (hit.collider == cellsArray[i])
                        {
                            StartCoroutine(IsDisplayBool());
                            AccusedBaseClass criminal = gm.GetCriminal(i);
                            currentCellOpen = cellsArray[i];
                            DisplayBox(i, criminal);
                            SetGlobalValues(i, criminal);
                        }

                    }
                }
            }
        }
        // This is a second check of the same click. While the panel is shown, a hit on a collider
        // tagged BackGround that is not a cell closes it and restores card input; 0.1s later
        // isDisplay and currentCellOpen are cleared.
        if (Input.GetMouseButtonDown(0))
        {
            if (isDisplay == true)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit, Mathf.Infinity))
                {
                    if (hit.collider.tag == "BackGround" && hit.collider.tag != "CellOverview" && HitCellBool(hit) == false)
                    {
                        cellOverview.SetActive(false);
                        cl = GameObject.Find("Card").GetComponent<CardLogic>();
                        isDisplay = false;
                        cl.canReceive = true;
                        StartCoroutine(IsDisplayDelayFalse());
                    }
                }
            }
        }
    }
    private IEnumerator IsDisplayBool()
    {
        yield return new WaitForSeconds(0.1f);
        isDisplay = true;
    }
    /// <summary>
    /// Returns true when the hit collider is any of the five cells, so a click on a cell is never
    /// treated as a background click.
    /// </summary>
    private bool HitCellBool(RaycastHit hit)
    {
        bool isHit = false;
        for (int i = 0; i < cellsArray.Length; i++)
        {

            if (hit.collider == cellsArray[i])
            {
                isHit = true;
            }
        }

        return isHit;
    }
    //Cell Overview Display
    private void DisplayBox(int arrayIndex, AccusedBaseClass criminal)
    {
        // Card input stays blocked while the panel is open. The panel is activated before the
        // lookups below because GameObject.Find skips inactive objects.
        cl.canReceive = false;
        cellOverview.SetActive(true);
        StartCoroutine(IsDisplayDelayTrue());

        //Sprites
        srFace = GameObject.Find("HeadSpriteOverview").GetComponent<SpriteRenderer>();
        srHair = GameObject.Find("HairSpriteOverview").GetComponent<SpriteRenderer>();
        srFacialHair = GameObject.Find("FacialHairSpriteOverview").GetComponent<SpriteRenderer>();
        srNumRenderer = GameObject.Find("NumberSpriteOverview").GetComponent<SpriteRenderer>();
        srCrime = GameObject.Find("CrimeSpriteOverview").GetComponent<SpriteRenderer>();
        srStamp = GameObject.Find("StampSpriteOverview").GetComponent<SpriteRenderer>();

        //Text
        crimeDesc = GameObject.Find("CrimeDescOverview").GetComponent<TextMeshProUGUI>();
        crimName = GameObject.Find("CriminalNameOverview").GetComponent<TextMeshProUGUI>();
        ThreatMinus = GameObject.Find("ThreatMinus").GetComponent<TextMeshProUGUI>();
        ThreatPlus = GameObject.Find("ThreatPlus").GetComponent<TextMeshProUGUI>();

        //Buttons
        executeBut = GameObject.Find("ExecuteButton").GetComponent<Button>();
        releaseBut = GameObject.Find("ReleaseButton").GetComponent<Button>();

        // An empty cell shows a blank panel with both buttons disabled.
        if (criminal == null)
        {
            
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
        }
        else
        {
            srFace.sprite = criminal.headSprite;
            srHair.sprite = criminal.hairSprite;
            srFacialHair.sprite = criminal.facialHairSprite;
            srCrime.sprite = criminal.crimeSprite;
            if (criminal.hasSeal == true)
            {
                srStamp.sprite = stamp;
            }
            else
            {
                srStamp.sprite = null;
            }
            
            crimeDesc.text = criminal.accusedCrimeDesc;
            crimName.text = criminal.accusedName;
            // These show the threat change each button would cause, matching CriminalStore:
            // execute subtracts sentence×10 and release adds daysLeftInGaol×10. For example,
            // sentence 3 with 2 days left shows "- 30" and "+ 20".
            ThreatMinus.text ="- "+ (criminal.accusedSentence*10).ToString();
            ThreatPlus.text = "+ "+ (criminal.daysLeftInGaol * 10).ToString();
            // This expects daysLeftInGaol between 1 and 10; 4 days left selects numerals[3].
            srNumRenderer.sprite = numerals[criminal.daysLeftInGaol - 1];

            //Button Information
            executeBut.interactable = false;
            releaseBut.interactable = false;

            // Both buttons start disabled. A sealed criminal can only be executed, and only while
            // GameLogic still has executes left; an unsealed criminal can only be released.
            if (criminal.hasSeal == true)
            {
                releaseBut.interactable = false;

                if (gl.numOfExecutes > 0)
                {
                    executeBut.interactable = true;
                }
            }
            if (criminal.hasSeal == false)
            {
                executeBut.interactable = false;
                releaseBut.interactable = true;
            }
        }
        
    }
    private IEnumerator IsDisplayDelayTrue()
    {
        yield return new WaitForSeconds(0.1f);
        isDisplay = true;
    }
    /// <summary>
    /// Runs 0.1s after a close. Only then is currentCellOpen cleared, so the next click on that
    /// cell opens it rather than closing it.
    /// </summary>
    private IEnumerator IsDisplayDelayFalse()
    {
        yield return new WaitForSeconds(0.1f);
        isDisplay = false;
        currentCellOpen = null;
    }

    /// <summary>
    /// Called right after DisplayBox on each cell click.
    /// </summary>
    public void SetGlobalValues(int index, AccusedBaseClass crimExecute)
    {
        Index = index;
        CrimExecute = crimExecute;
    }

    /// <summary>
    /// CellOccupied returns false for an occupied slot, so this runs only when the stored cell
    /// still holds someone and executes remain. It relies on the renderers and buttons that
    /// DisplayBox looked up.
    /// </summary>
    public void ExecuteButton()
    {
        if (gm.CellOccupied(Index) == false && gl.numOfExecutes != 0)
        {
            if (CrimExecute.hasSeal == true)
            {
                audioScript.playExecute();
                // Spends one of GameLogic's executes.
                gl.numOfExecutes--;

                //Visual Empty of Cell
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

                //Disable Buttons
                executeBut.interactable = false;
                releaseBut.interactable = false;

                // Frees the cell and lowers the jail count, then subtracts sentence×10 from threat
                // and records the criminal as executed. CriminalStore.Update later clamps threat
                // to the range 0 to 100.
                gm.ExecuteRelease(Index, CrimExecute);
                cs.MinusExecuteThreat(CrimExecute);
                cs.executedCriminals.Add(CrimExecute);
            }
        }
    }
    /// <summary>
    /// Follows the same flow for unsealed criminals, with no count limit. The slot must still be
    /// occupied.
    /// </summary>
    public void ReleaseButton()
    {
        if (gm.CellOccupied(Index) == false)
        {
            if (CrimExecute.hasSeal == false)
            {
                audioScript.playRelease();
                //Visual Empty of Cell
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

                //Disable Buttons
                executeBut.interactable = false;
                releaseBut.interactable = false;

                // Frees the cell, raises threat by daysLeftInGaol×10, and adds the criminal to
                // releasedCriminals. The disabled buttons block a second press on the now empty
                // cell.
                gm.ExecuteRelease(Index, CrimExecute);
                cs.AddReleaseThreat(CrimExecute);
                cs.releasedCriminals.Add(CrimExecute);
            }
        }
    }
}
