using System;
using UnityEngine;

/// <summary>
/// Tutorial version of the generator. It packs its public fields into an AccusedBaseClass and hands
/// that to FillCard.
/// </summary>
public class CriminalGenerator_Tutorial : MonoBehaviour // Class that generates each criminal coming into the gaol.
{
    //Assets all needed for character generation.
    private GameObject card;//Need to link the gameObject
    private FillCard fc; // Script used to update the card display
    //Outcome variables
    [HideInInspector]
    public String accusedName;
    [HideInInspector]
    public String accusedCrime;
    [HideInInspector]
    public String accusedRace;
    [HideInInspector]
    public String accusedGender;
    [HideInInspector]
    public String accusedHairColour;
    [HideInInspector]
    public String accusedFacialHairColour;
    [HideInInspector]
    public String accusedEyeColour;
    [HideInInspector]
    public String accusedCrimeDesc;
    [HideInInspector]
    public int accusedSentence;
    [HideInInspector]
    public int accusedSentenceDay;
    [HideInInspector]
    public int accusedReleaseDay;
    [HideInInspector]
    public int daysLeftInGaol;
    [HideInInspector]
    public bool hasSeal;
    [HideInInspector]
    public Sprite headSprite;
    [HideInInspector]
    public Sprite hairSprite;
    [HideInInspector]
    public Sprite facialHairSprite;
    [HideInInspector]
    public Sprite crimeSprite;
    [HideInInspector]
    public Sprite numeralSprite;
    private Sprite maleHead;
    private Sprite blueEyes;
    private Sprite greenEyes;
    private Sprite brownEyes;
    private Sprite murderIcon;
    private Sprite numeral8;
    /// <summary>
    /// Awake throws if no object named "Card" with a FillCard component is in the scene.
    /// </summary>
    void Awake()
    {
        //gameObjects
        card = GameObject.Find("Card");
        fc = card.GetComponent<FillCard>();
        murderIcon = Resources.Load<Sprite>("Sprites/CrimeIcons/MurderIconx10");
        numeral8 = Resources.Load<Sprite>("Sprites/Numerals/8x10");

        maleHead = Resources.Load<Sprite>("Sprites/Face/MaleHead");
    }

    public void GenerateCriminal() // Generates various data for the criminal and then outputs it the criminal to a UI.
    {
        // The argument order has to match the AccusedBaseClass constructor exactly. Several
        // neighbouring parameters share a type, so a swap would still compile.
        AccusedBaseClass accused = new AccusedBaseClass
            (accusedName, accusedCrime, accusedRace, accusedGender, accusedHairColour, accusedFacialHairColour,
                accusedEyeColour, accusedCrimeDesc, accusedSentence, accusedSentenceDay, accusedReleaseDay, daysLeftInGaol, hasSeal, headSprite, hairSprite, facialHairSprite, crimeSprite, numeralSprite
            );//loading the Accused specifically as this is only the class that should be using it
        fc.SetCardData(accused); // Fills the card to display the criminal.
    }
    // Used to uniquely generate names for Criminals character 
    private string prevFirstName = "";
    private string prevSurName = "";
}
