using UnityEngine;
/// <summary>
/// Plain data holder for one accused person. CriminalGenerator builds it and FillCard displays it.
/// </summary>
public class AccusedBaseClass
{
   public string accusedName; // This is for the name of the accused

   // ----- Card Text ---------
   public string accusedCrime;
   public string accusedRace;
   public string accusedGender;
   public string accusedHairColour;
   public string accusedFacialHairColour;
   public string accusedEyeColour;
   public string accusedCrimeDesc;
   public int accusedSentence;
   /// <summary>
   /// Always 0 when built by CriminalGenerator. The real day is set later by other code.
   /// </summary>
   public int accusedSentenceDay; // This is for the day the accused reaches the end of their sentence.
   public int accusedReleaseDay; // This is for the day the accused gets separated from execution if found guilty.
   /// <summary>
   /// Set to the sentence plus one, so a sentence of 2 gives 3 days left.
   /// </summary>
   public int daysLeftInGaol; // This is for calculating what day the accused is released/executed.
   /// <summary>
   /// Always true for Murder and Witchery, always false for Theft and Body Snatching, and a 50/50
   /// chance for Piracy.
   /// </summary>
   public bool hasSeal; // This is for keeping track of whether the accused has a seal.

   // ----- Images ---------
    public Sprite headSprite;
    /// <summary>
    /// Null for bald men.
    /// </summary>
    public Sprite hairSprite;
    /// <summary>
    /// Null for women, for East Asian accused, and for clean-shaven men.
    /// </summary>
    public Sprite facialHairSprite;
    public Sprite crimeSprite;
    /// <summary>
    /// Only the even numerals 2 to 10 are ever assigned, because sentences are always 2, 4, 6, 8 or
    /// 10.
    /// </summary>
    public Sprite numeralSprite;

   /// <summary>
   /// Arguments are stored in the same order as the fields. CriminalGenerator passes them
   /// positionally, so the order must match.
   /// </summary>
   public AccusedBaseClass(string accusedName, string accusedCrime, string accusedRace, string accusedGender, string accusedHairColour, string accusedFacialHairColour, string accusedEyeColour, 
                           string accusedCrimeDesc, int accusedSentence, int accusedSentenceDay, int accusedReleaseDay, int daysLeftInGaol, bool hasSeal, Sprite headSprite, Sprite hairSprite, Sprite facialHairSprite, Sprite crimeSprite, Sprite numeralSprite)
    {
        this.accusedName = accusedName;
        this.accusedCrime = accusedCrime;
        this.accusedRace = accusedRace;
        this.accusedGender = accusedGender;
        this.accusedHairColour = accusedHairColour;
        this.accusedFacialHairColour = accusedFacialHairColour;
        this.accusedEyeColour = accusedEyeColour;
        this.accusedCrimeDesc = accusedCrimeDesc;
        this.accusedSentence = accusedSentence;
        this.accusedSentenceDay = accusedSentenceDay;
        this.accusedReleaseDay = accusedReleaseDay;
        this.daysLeftInGaol = daysLeftInGaol;
        this.hasSeal = hasSeal;
        this.headSprite = headSprite;
        this.hairSprite = hairSprite;
        this.facialHairSprite = facialHairSprite;
        this.crimeSprite = crimeSprite;
        this.numeralSprite = numeralSprite;
    }
}
