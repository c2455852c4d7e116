/*
 * Draws and tracks the tutorial's single gaol cell. Awake fills one-slot sprite-renderer arrays
 * from named scene objects and loads ten numeral sprites and a seal stamp. Start then creates the
 * GaolBaseClass, which holds the availability flags and the occupant array, so any placing or
 * clearing call made before Start dereferences a null gaol. FindOpenCell or GenerateCellCriminal
 * put a criminal in a slot, and CallCellSet draws its face, hair, seal and sentence numeral.
 * EmptyCellRoll counts the days down and clears the slot on the release day, while ExecuteRelease
 * clears it at once.
 */
using UnityEngine;

public class GaolCell_Tutorial : MonoBehaviour
{
    GaolBaseClass gaol;
    GameLogic gl;
    CriminalStore_Tutorial cs;

    /// <summary>
    /// Fixed to 1 in Awake, and every renderer array is sized from it and passed to the gaol, so
    /// slot 0 is the only valid index.
    /// </summary>
    int cellAmount;

    SpriteRenderer[] srFace;
    SpriteRenderer[] srNumber;
    SpriteRenderer[] srHair;
    SpriteRenderer[] srFacialHair;
    SpriteRenderer[] srSeal;

    /// <summary>
    /// Indexed by a count minus one, so counts 1 to 10 map to slots 0 to 9; any other count falls
    /// outside the array.
    /// </summary>
    Sprite[] numerals = new Sprite[10];
    Sprite stamp;

    /// <summary>
    /// True while the cell holds nobody; cl is its occupant.
    /// </summary>
    public bool isEmpty = true;
    /// <summary>
    /// Set only by GenerateCellCriminal, and passed on to ExecuteRelease by ClearSprites.
    /// </summary>
    public AccusedBaseClass cl;

    private void Awake()
    {
        cellAmount = 1;
        srFace = new SpriteRenderer[cellAmount];
        srNumber = new SpriteRenderer[cellAmount];
        srHair = new SpriteRenderer[cellAmount];
        srFacialHair = new SpriteRenderer[cellAmount];
        srSeal = new SpriteRenderer[cellAmount];


        gl = GameObject.Find("GameManager").GetComponent<GameLogic>();
        cs = GameObject.Find("GameManager").GetComponent<CriminalStore_Tutorial>();
        // Only slot 0 is wired, to match cellAmount; objects with these exact names must exist in
        // the scene.
        srFace[0] = GameObject.Find("Head0").GetComponent<SpriteRenderer>();
        srNumber[0] = GameObject.Find("Number0").GetComponent<SpriteRenderer>();
        srHair[0] = GameObject.Find("Hair0").GetComponent<SpriteRenderer>();
        srFacialHair[0] = GameObject.Find("FacialHair0").GetComponent<SpriteRenderer>();
        srSeal[0] = GameObject.Find("Stamp0").GetComponent<SpriteRenderer>();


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
    // Start is called before the first frame update
    void Start()
    {
        gaol = new GaolBaseClass(cellAmount);
    }

    /// <summary>
    /// Takes the first available slot, marks it taken, stores the criminal and draws it; if no slot
    /// is free, nothing is stored. Unlike GenerateCellCriminal, it leaves cl and isEmpty unchanged.
    /// </summary>
    public void FindOpenCell(AccusedBaseClass criminal)
    {
        for(int i = 0; i < gaol.available.Length; i++)
        {
            if (gaol.available[i] == true)
            {
                int cellNum = i;
                gaol.available[i] = false;
                gaol.criminalInGaolArray[i] = criminal;
                CallCellSet(cellNum, criminal);
                break;
            }
            
        }
      
        
    }

    /// <summary>
    /// Places the criminal at the given slot without checking whether the slot is free, and records
    /// it in cl and isEmpty.
    /// </summary>
    public void GenerateCellCriminal(int cellNum, AccusedBaseClass criminal)
    {
        cl = criminal;
        isEmpty = false;
        gaol.available[cellNum] = false;
        CallCellSet(cellNum, criminal);
    }

    public void ClearSprites()
    {
        ExecuteRelease(0, cl);
    }

    void CallCellSet(int cellNum, AccusedBaseClass criminal)
    {
        gaol.criminalInGaolArray[cellNum] = criminal;
        srFace[cellNum].sprite = criminal.headSprite;
        srHair[cellNum].sprite = criminal.hairSprite;
        srFacialHair[cellNum].sprite = criminal.facialHairSprite;
        // A criminal without a seal gets null, so the stamp from the previous occupant is not left
        // showing.
        if (criminal.hasSeal == true)
            srSeal[cellNum].sprite = stamp;
        else
            srSeal[cellNum].sprite = null;

        // For example, an accusedSentence of 3 shows numerals[2]; a sentence of 0 or above 10
        // throws IndexOutOfRangeException.
        srNumber[cellNum].sprite = numerals[gaol.criminalInGaolArray[cellNum].accusedSentence - 1];
    }

    /// <summary>
    /// Called with the current day count. An occupant whose accusedReleaseDay equals days is
    /// removed, its slot freed and the store's currentInJail lowered. An occupant due later loses
    /// one from daysLeftInGaol and has its numeral redrawn: with a release day of 5, days at 3 and
    /// daysLeftInGaol at 3, the count drops to 2 and numerals[1] is shown.
    /// </summary>
    public void EmptyCellRoll(int days)
    {
        for (int i = 0; i < gaol.criminalInGaolArray.Length; i++)
        {
            if (gaol.criminalInGaolArray[i] != null && gaol.criminalInGaolArray[i].accusedReleaseDay == days)
            {
                cs.currentInJail--;
                gaol.criminalInGaolArray[i] = null;
                srFace[i].sprite = null;
                srNumber[i].sprite = null;
                srHair[i].sprite = null;
                srFacialHair[i].sprite = null;
                srSeal[i].sprite = null;

                gaol.available[i] = true;

            }
            else if (gaol.criminalInGaolArray[i] != null && gaol.criminalInGaolArray[i].accusedReleaseDay > days)
            {
                gaol.criminalInGaolArray[i].daysLeftInGaol--;
                // Requires daysLeftInGaol to still be at least 1 after the decrement, since it
                // indexes numerals minus one.
                srNumber[i].sprite = numerals[gaol.criminalInGaolArray[i].daysLeftInGaol - 1];
                Debug.Log(days);
            }
            
        }
    }

    public AccusedBaseClass GetCriminal(int arrayIndex)
    {
        return gaol.criminalInGaolArray[arrayIndex];
    }

    /// <summary>
    /// Calls the store's MaxCellTest first, then frees the slot and blanks all five of its sprites.
    /// </summary>
    public void ExecuteRelease(int index, AccusedBaseClass crimToExecute)
    {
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
    /// Returns true when the slot holds no criminal and false when it does.
    /// </summary>
    public bool CellOccupied(int index)
    {
        if (gaol.criminalInGaolArray[index] != null)
            return false;

        return true;
    }
}
