/*
 * Keeps the five gaol cells and their on-screen portraits in step. Awake caches five renderers per
 * feature by cell index and loads the numeral and seal sprites; Start builds the GaolBaseClass
 * model, so placement calls need Start to have run. Criminals go into the lowest free cell. Cells
 * are emptied either by a day roll that matches the release day or by ExecuteRelease; each removal
 * lowers CriminalStore.currentInJail and clears every sprite in that cell. GetCriminal and
 * CellOccupied expose the slots to the cell panel by the same index.
 */
using UnityEngine;

public class GaolManager : MonoBehaviour
{
    GaolBaseClass gaol;
    GameLogic gl;
    CriminalStore cs;
    int cellAmount;

    SpriteRenderer[] srFace;
    SpriteRenderer[] srNumber;
    SpriteRenderer[] srHair;
    SpriteRenderer[] srFacialHair;
    SpriteRenderer[] srSeal;

    Sprite[] numerals;
    Sprite stamp;

    void Awake()
    {
        // This is the cell count. The per-cell arrays and the five named scene objects below must
        // match it.
        cellAmount = 5;

        srFace = new SpriteRenderer[cellAmount];
        srNumber = new SpriteRenderer[cellAmount];
        srHair = new SpriteRenderer[cellAmount];
        srFacialHair = new SpriteRenderer[cellAmount];
        srSeal = new SpriteRenderer[cellAmount];
        gl = GameObject.Find("GameManager").GetComponent<GameLogic>();
        cs = GameObject.Find("GameManager").GetComponent<CriminalStore>();
        srFace[0] = GameObject.Find("Head0").GetComponent<SpriteRenderer>();
        srFace[1] = GameObject.Find("Head1").GetComponent<SpriteRenderer>();
        srFace[2] = GameObject.Find("Head2").GetComponent<SpriteRenderer>();
        srFace[3] = GameObject.Find("Head3").GetComponent<SpriteRenderer>();
        srFace[4] = GameObject.Find("Head4").GetComponent<SpriteRenderer>();
        srNumber[0] = GameObject.Find("Number0").GetComponent<SpriteRenderer>();
        srNumber[1] = GameObject.Find("Number1").GetComponent<SpriteRenderer>();
        srNumber[2] = GameObject.Find("Number2").GetComponent<SpriteRenderer>();
        srNumber[3] = GameObject.Find("Number3").GetComponent<SpriteRenderer>();
        srNumber[4] = GameObject.Find("Number4").GetComponent<SpriteRenderer>();
        srHair[0] = GameObject.Find("Hair0").GetComponent<SpriteRenderer>();
        srHair[1] = GameObject.Find("Hair1").GetComponent<SpriteRenderer>();
        srHair[2] = GameObject.Find("Hair2").GetComponent<SpriteRenderer>();
        srHair[3] = GameObject.Find("Hair3").GetComponent<SpriteRenderer>();
        srHair[4] = GameObject.Find("Hair4").GetComponent<SpriteRenderer>();
        srFacialHair[0] = GameObject.Find("FacialHair0").GetComponent<SpriteRenderer>();
        srFacialHair[1] = GameObject.Find("FacialHair1").GetComponent<SpriteRenderer>();
        srFacialHair[2] = GameObject.Find("FacialHair2").GetComponent<SpriteRenderer>();
        srFacialHair[3] = GameObject.Find("FacialHair3").GetComponent<SpriteRenderer>();
        srFacialHair[4] = GameObject.Find("FacialHair4").GetComponent<SpriteRenderer>();
        srSeal[0] = GameObject.Find("Stamp0").GetComponent<SpriteRenderer>();
        srSeal[1] = GameObject.Find("Stamp1").GetComponent<SpriteRenderer>();
        srSeal[2] = GameObject.Find("Stamp2").GetComponent<SpriteRenderer>();
        srSeal[3] = GameObject.Find("Stamp3").GetComponent<SpriteRenderer>();
        srSeal[4] = GameObject.Find("Stamp4").GetComponent<SpriteRenderer>();

        // numerals[k] shows the value k+1.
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

    void Start()
    {
        gaol = new GaolBaseClass(cellAmount);
    }

    public void FindOpenCell(AccusedBaseClass criminal) // Finds the first empty cell and places the accused in it.
    {
        // The lowest-index free cell wins. If all five cells are taken, the criminal is not placed
        // and nothing here reports it.
        for (int i = 0; i < gaol.available.Length; i++)
        {
            if (gaol.available[i] == true)
            {
                int currentCellIndex = i;
                gaol.available[i] = false;
                gaol.criminalInGaolArray[i] =  criminal;
                CallCellSet(currentCellIndex, criminal);
                return; // Used to stop the forloop from running on.
            }
        }
    }
    private void CallCellSet(int  cellNum, AccusedBaseClass criminal)
    {
        gaol.criminalInGaolArray[cellNum] = criminal;

        srFace[cellNum].sprite = criminal.headSprite;
        srHair[cellNum].sprite = criminal.hairSprite;
        srFacialHair[cellNum].sprite = criminal.facialHairSprite;
        if(criminal.hasSeal == true)
        {
            srSeal[cellNum].sprite = stamp;
        }
        else
        {
            srSeal[cellNum].sprite = null;
        }
        // The number shown on entry comes from accusedSentence; for example, sentence 4 picks
        // numerals[3]. Sentences must be between 1 and 10.
        srNumber[cellNum].sprite = numerals[gaol.criminalInGaolArray[cellNum].accusedSentence-1];
    }

    public void EmptyCellRoll(int days) // Runs though every cell and checks if they are ready to be removed.
    {
        for (int i = 0; i < gaol.criminalInGaolArray.Length; i++)
        {
            if(gaol.criminalInGaolArray[i] != null)
            {
               
                // Release happens only on the exact day. CriminalStore sets accusedReleaseDay to
                // the sentence plus the day of sentencing, so a sentence of 3 given on day 2 frees
                // the cell on the roll for day 5.
                if (gaol.criminalInGaolArray[i].accusedReleaseDay == days)
                {
                    cs.currentInJail -= 1;
                    gaol.criminalInGaolArray[i] = null;
                    srFace[i].sprite = null;
                    srNumber[i].sprite = null;
                    srHair[i].sprite = null;
                    srFacialHair[i].sprite = null;
                    srSeal[i].sprite = null;
                    gaol.available[i] = true;
                }
                else if(gaol.criminalInGaolArray[i].accusedReleaseDay > days)
                {
                    gaol.criminalInGaolArray[i].daysLeftInGaol--;
                    srNumber[i].sprite = numerals[gaol.criminalInGaolArray[i].daysLeftInGaol - 1];
                }
            }
        }
    }
   

    public AccusedBaseClass GetCriminal(int arrayIndex)
    {
       return gaol.criminalInGaolArray[arrayIndex];
    }

    public void ExecuteRelease(int index, AccusedBaseClass crimToExecute)
    {
        // Unlike the day roll, this reports the new count to GameLogic at once through
        // MaxCellTest.
        cs.currentInJail -= 1;
        cs.MaxCellTest();
        gaol.criminalInGaolArray[index] = null;
        gaol.available[index] = true;
        srFace[index].sprite = null;
        srNumber[index].sprite = null;
        srHair[index].sprite = null;
        srFacialHair[index].sprite = null;
        srSeal[index].sprite = null;
    }

    /// <summary>
    /// Returns true for an empty slot and false for an occupied one; callers test for false to
    /// require an occupant.
    /// </summary>
    public bool CellOccupied(int index)
    {
        if(gaol.criminalInGaolArray[index] != null)
        {
            return false;
        }
        else
        {
            return true;
        }
    }
}
