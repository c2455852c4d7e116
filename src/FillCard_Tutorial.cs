using UnityEngine;


/// <summary>
/// Shows a prisoner on the card and reports it to the store as the current criminal. The two
/// tutorial prisoners are hard coded.
/// </summary>
public class FillCard_Tutorial : MonoBehaviour
{
    // Logic such as method fillcard using the criminalGenerator scripts data and passing it the material UI of the card.
    // Updates the actual UI so the UI will be fed the data from the criminalGenerator script and Display the card with the given data.
    // Needs to talk to the gm
    GameLogic_Tutorial gl;
    CriminalGenerator_Tutorial cg;
    CriminalStore_Tutorial cs;
    GameObject gameManager;
    GameObject card;

    SpriteRenderer spCrime;
    SpriteRenderer spSentence;
    SpriteRenderer spHead;
    SpriteRenderer spHair;
    SpriteRenderer spFacialHair;
    SpriteRenderer spStamp;

    Sprite MaleHead;
    Sprite Murder;
    Sprite Eight;
    Sprite FemaleHead;
    Sprite Theft;
    Sprite Two;
    Sprite BrownHair;

    TMPro.TextMeshProUGUI criminalname;
    TMPro.TextMeshProUGUI criminaldesc;

    Sprite stamp;
    void Awake()
    {
        //Handsome assets and gameObjects made
        gameManager = GameObject.Find("GameManager");
        // The script has to sit on the card object itself.
        card = this.gameObject;
        gl = gameManager.GetComponent<GameLogic_Tutorial>();
        cg = gameManager.GetComponent<CriminalGenerator_Tutorial>();
        cs = gameManager.GetComponent<CriminalStore_Tutorial>();

        spCrime = GameObject.Find("CrimeSprite").GetComponent<SpriteRenderer>();
        spSentence = GameObject.Find("SentenceSprite").GetComponent<SpriteRenderer>();
        spHead = GameObject.Find("HeadSprite").GetComponent<SpriteRenderer>();
        spHair = GameObject.Find("HairSprite").GetComponent<SpriteRenderer>();
        spFacialHair = GameObject.Find("FacialHairSprite").GetComponent<SpriteRenderer>();
        spStamp = GameObject.Find("WaxStamp").GetComponent<SpriteRenderer>();

        criminalname = GameObject.Find("CriminalName").GetComponent<TMPro.TextMeshProUGUI>();
        criminaldesc = GameObject.Find("CriminalDesc").GetComponent<TMPro.TextMeshProUGUI>();

        MaleHead = Resources.Load<Sprite>("Sprites/Face/MaleHead");
        Murder = Resources.Load<Sprite>("Sprites/CrimeIcons/MurderIconx10");
        Eight = Resources.Load<Sprite>("Sprites/Numerals/8x10");
        FemaleHead = Resources.Load<Sprite>("Sprites/Face/FemaleHead");
        BrownHair = Resources.Load<Sprite>("Sprites/HairFemale/FemaleBrown");
        Two = Resources.Load<Sprite>("Sprites/Numerals/2x10");
        Theft = Resources.Load<Sprite>("Sprites/CrimeIcons/TheftIconx10");

        stamp = Resources.Load<Sprite>("Sprites/Stamp");
        //Start is then also hard coded for tutorial.
    }
    void Start()
    {
        // The values are positional: name, crime, race, gender, hair, facial hair, eyes, desc,
        // sentence 8, sentence day 0, release day 9, days left 8 and seal true. With the seal, the
        // panel allows only execution.
        AccusedBaseClass accused =
            new AccusedBaseClass("Samuel Yarham", "Murder", "White", "Male", "Bald", "None", "Brown", "Killed a shopkeeper as part of a gang, " +
            "will be executed for his crime.", 8, 0, 9, 8, true, MaleHead, null, null, Murder, Eight);
        SetCardData(accused);
    }
    public void GenPhyllis() // Needed for tutorial due to slightly different set up of cards. Updates card with Phyllis Tutorial card.
    {
        // Phyllis has a sentence of 2, 8 days left and no seal, so her panel offers release and
        // the threat lines read "- 20" and "+ 80".
        AccusedBaseClass accused =
            new AccusedBaseClass("Phyllis Gurney", "Thief", "White", "Female", "Brown", "None", "Brown", "Stole four bricks worth £2, " +
            "will spend seven days hard labour.", 2, 0, 0, 8, false, FemaleHead, BrownHair, null, Theft, Two);
        SetCardData(accused);
    }
    public void SetCardData(AccusedBaseClass criminal) //  Updates the UI Card, what the game will show to the player using data from the generator class
    {
        // Informs UI with Criminal values
        criminalname.text = criminal.accusedName;
        spCrime.sprite = criminal.crimeSprite;
        spSentence.sprite = criminal.numeralSprite;
        spHead.sprite = criminal.headSprite;
        spHair.sprite = criminal.hairSprite;
        spFacialHair.sprite = criminal.facialHairSprite;
        if (criminal.hasSeal)
        {
            spStamp.sprite = stamp;
        }
        else
            spStamp.sprite = null;
        criminaldesc.text = criminal.accusedCrimeDesc;
        // Every card shown becomes the criminal that StoreCriminalGuilty acts on next.
        cs.UpdateCurrentCriminal(criminal);
    }

    /// <summary>
    /// The stamp is left as it is, and the store's current criminal keeps pointing at the last
    /// card.
    /// </summary>
    public void SetCardEmpty() // Sets the UI of the card to nothing so that player can after gen an another card.(Updates tutorial cad to generic)
    {
        criminalname.text = null;
        spCrime.sprite = null;
        spSentence.sprite = null;
        spHead.sprite = null;
        spHair.sprite = null;
        spFacialHair.sprite = null;
        criminaldesc.text = null;
    }
}
