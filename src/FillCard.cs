/*
 * Shows the current accused on the card and hands that criminal to CriminalStore. Awake caches the
 * card's sprite renderers and text fields and loads the seal sprite, and Start asks
 * CriminalGenerator for the first criminal. SetCardData copies portrait, crime, sentence numeral,
 * name and description onto the card, and shows the seal only when hasSeal is set.
 */
using UnityEngine;
using TMPro;

public class FillCard : MonoBehaviour
{
    private GameLogic gl;
    private CriminalGenerator cg;
    private CriminalStore cs;
    private GameObject gameManager;
    private GameObject card;

    private SpriteRenderer spCrime;
    private SpriteRenderer spSentence;
    private SpriteRenderer spHead;
    private SpriteRenderer spHair;
    private SpriteRenderer spFacialHair;
    private SpriteRenderer spStamp;

    private TextMeshProUGUI criminalname;
    private TextMeshProUGUI criminaldesc;

    private Sprite stamp;

    void Awake()
    {
        gameManager = GameObject.Find("GameManager");
        card = this.gameObject;
        gl = gameManager.GetComponent<GameLogic>();
        cg = gameManager.GetComponent<CriminalGenerator>();
        cs = gameManager.GetComponent<CriminalStore>();
        spCrime = GameObject.Find("CrimeSprite").GetComponent<SpriteRenderer>();
        spSentence = GameObject.Find("SentenceSprite").GetComponent<SpriteRenderer>();
        spHead = GameObject.Find("HeadSprite").GetComponent<SpriteRenderer>();
        spHair = GameObject.Find("HairSprite").GetComponent<SpriteRenderer>();
        spFacialHair = GameObject.Find("FacialHairSprite").GetComponent<SpriteRenderer>();
        spStamp = GameObject.Find("WaxStamp").GetComponent<SpriteRenderer>();
        criminalname = GameObject.Find("CriminalName").GetComponent<TextMeshProUGUI>();
        criminaldesc = GameObject.Find("CriminalDesc").GetComponent<TextMeshProUGUI>();

        stamp = Resources.Load<Sprite>("Sprites/Stamp");
    }

    void Start()
    {
        cg.GenerateCriminal();
    }

    public void SetCardData(AccusedBaseClass criminal)
    {
       criminalname.text = criminal.accusedName;
       spCrime.sprite = criminal.crimeSprite;
       spSentence.sprite = criminal.numeralSprite;
       spHead.sprite = criminal.headSprite;
       spHair.sprite = criminal.hairSprite;
       spFacialHair.sprite = criminal.facialHairSprite;
        if(criminal.hasSeal)
        {
            spStamp.sprite = stamp;
        }
        else
        {
            spStamp.sprite = null;
        }
        
       criminaldesc.text = criminal.accusedCrimeDesc;
       // This must run for each new criminal, because StoreCriminalFree and StoreCriminalGuilty
       // act on whichever criminal was last passed here.
       cs.UpdateCurrentCriminal(criminal);
    }
}
