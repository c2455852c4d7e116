/*
 * Builds a random accused prisoner each time GenerateCriminal is called and hands it to the
 * FillCard component on the scene object named Card. Awake fills the name, crime and description
 * lists and loads every sprite from Resources, so it has to run before the first GenerateCriminal
 * call. GenCriminalValues picks gender first, then name, race, crime and looks, and derives the
 * description, sentence, seal and sprites from those earlier picks, storing each in the public
 * fields. Those fields are then copied into a new AccusedBaseClass, so each card gets its own
 * object while the generator's fields are overwritten on the next call.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class CriminalGenerator : MonoBehaviour
{
   /// <summary>
   /// Set in Awake from the scene object named Card; if no such object exists, Awake throws at
   /// GetComponent and fc stays null.
   /// </summary>
   private GameObject card;
   private FillCard fc;

   // ----- Accused Values ---------
   [HideInInspector]
   public string accusedName;
   /// <summary>
   /// Between calls this still holds the previous criminal's crime, which is what GenCrime compares
   /// against to avoid a repeat; it is null before the first call.
   /// </summary>
   [HideInInspector]
   public string accusedCrime;
   /// <summary>
   /// Holds either "White" or "eastAsain", the exact strings every helper below compares against.
   /// </summary>
   [HideInInspector]
   public string accusedRace;
   [HideInInspector]
   public string accusedGender;
   /// <summary>
   /// Holds a style key such as "Brown2" or "Bald" rather than a plain colour; GenHairSprite turns
   /// it back into a sprite.
   /// </summary>
   [HideInInspector]
   public string accusedHairColour;
   [HideInInspector]
   public string accusedFacialHairColour;
   [HideInInspector]
   public string accusedEyeColour;
   [HideInInspector]
   public string accusedCrimeDesc;
   /// <summary>
   /// One of 2, 4, 6, 8 or 10 for the five known crimes, or 0 for any other crime string.
   /// </summary>
   [HideInInspector]
   public int accusedSentence;
   /// <summary>
   /// GenCriminalValues sets this and accusedReleaseDay to zero, and no code in this class gives
   /// them any other value.
   /// </summary>
   [HideInInspector]
   public int accusedSentenceDay;
   [HideInInspector]
   public int accusedReleaseDay;
   /// <summary>
   /// Always the sentence plus one, e.g. 3 for a Theft sentence of 2.
   /// </summary>
   [HideInInspector]
   public int daysLeftInGaol;
   [HideInInspector]
   public bool hasSeal;

    // ----- Images ---------
    [HideInInspector]
    public Sprite headSprite;
    [HideInInspector]
    public Sprite hairSprite;
    [HideInInspector]
    public Sprite facialHairSprite;
    [HideInInspector]
    public Sprite crimeSprite;
    /// <summary>
    /// Null when the sentence has no matching case in GenNumeralSprite.
    /// </summary>
    [HideInInspector]
    public Sprite numeralSprite;


   // ----- Name Arrays ---------
   [HideInInspector]
   public List<string> FRNamesMale = new List<string>();
   /// <summary>
   /// The index ranges in GenCriminalValues and GenName are hard-coded to these list sizes (36 male
   /// first names, 26 surnames, 36 female first names), so adding or removing a name means changing
   /// those bounds as well.
   /// </summary>
   [HideInInspector]
   public List<string> SRNames = new List<string>();
   [HideInInspector]
   public List<string> FRNamesFemale = new List<string>();

   /// <summary>
   /// Holds the last first name chosen, shared by both genders, so a male pick is also compared
   /// against a female one and the other way round.
   /// </summary>
   private string prevFirstName = "";
   /// <summary>
   /// Holds the last surname chosen; it starts empty, so the first surname can never count as a
   /// repeat.
   /// </summary>
   private string prevSurName = "";

   // ----- Crime List ---------
   [HideInInspector]
   public List<string> CrimesListMale = new List<string>(); // This list is so that I can choose a random crime to generate
   /// <summary>
   /// Has one crime more than the male list, Witchery, so only female accused can get it;
   /// GenCrime's index ranges assume exactly 4 and 5 entries.
   /// </summary>
   [HideInInspector]
   public List<string> CrimesListFemale = new List<string>();

   // ----- Crime Description Lists ---------
   [HideInInspector]
   public List<string> itemStolen = new List<string>(); // This is for the theft crime description
   /// <summary>
   /// The index bounds in GenCrimeDesc match these list sizes: 5 items, 3 pirate acts, 3 victims
   /// and 8 curses.
   /// </summary>
   [HideInInspector]
   public List<string> pirateAct = new List<string>(); // This is for the piracy crime description
   [HideInInspector]
   public List<string> murderVictim = new List<string>(); // This is for the murder crime description
   [HideInInspector]
   public List<string> witchCurse = new List<string>(); // This is for the witchery crime description

   // ----- Head Sprites ---------
   private Sprite maleHead;
    private Sprite femaleHead;
    private Sprite maleHeadEA;
    private Sprite femaleHeadEA;

   // ----- Hair Sprites ---------
    private Sprite blondeHairMale;
    private Sprite blondeHairMale2;
    private Sprite blondeHairMale3;
    private Sprite blondeHairFemale;
    private Sprite blondeHairFemale2;

    private Sprite brownHairMale;
    private Sprite brownHairMale2;
    private Sprite brownHairMale3;
    private Sprite brownHairFemale;
    private Sprite brownHairFemale2;

    private Sprite redHairMale;
    private Sprite redHairMale2;
    private Sprite redHairMale3;
    private Sprite redHairFemale;
    private Sprite redHairFemale2;

    private Sprite blackHairMale;
    private Sprite blackHairFemale;

   // ----- Eye Sprites ---------
    private Sprite blueEyes;
    private Sprite greenEyes;
    private Sprite brownEyes;

   // ----- Beard Sprites ---------
    private Sprite beard;
    private Sprite beard2;
    private Sprite beard3;
    private Sprite beard4;
    private Sprite beard5;

   // ----- Crime Icons ---------
    private Sprite theftIcon;
    private Sprite bodySnatchingIcon;
    private Sprite piracyIcon;
    private Sprite murderIcon;
    private Sprite wictheryIcon;

   // ----- Numerals ---------
    private Sprite numeral1;
    private Sprite numeral2;
    private Sprite numeral3;
    private Sprite numeral4;
    private Sprite numeral5;
    private Sprite numeral6;
    private Sprite numeral7;
    private Sprite numeral8;
    private Sprite numeral9;
    private Sprite numeral10;

   
    // ------------------------   Start and Loading Up the images   ------------------------
    void Awake()
    {
        card = GameObject.Find("Card");
        fc = card.GetComponent<FillCard>();

        // ----- Male First Names ---------
        FRNamesMale.Add("John");
        FRNamesMale.Add("William");
        FRNamesMale.Add("George");
        FRNamesMale.Add("Charles");
        FRNamesMale.Add("Bruce");
        FRNamesMale.Add("Herman");
        FRNamesMale.Add("Tom");
        FRNamesMale.Add("Lee");
        FRNamesMale.Add("Paul");
        FRNamesMale.Add("Herbert");
        FRNamesMale.Add("Ralph");
        FRNamesMale.Add("James");
        FRNamesMale.Add("Howard");
        FRNamesMale.Add("Frederick");
        FRNamesMale.Add("Peter");
        FRNamesMale.Add("Earl");
        FRNamesMale.Add("Alfred");
        FRNamesMale.Add("Sam");
        FRNamesMale.Add("Carl");
        FRNamesMale.Add("Benjamin");
        FRNamesMale.Add("Daniel");
        FRNamesMale.Add("Willie");
        FRNamesMale.Add("Oscar");
        FRNamesMale.Add("Jesse");
        FRNamesMale.Add("Andrew");
        FRNamesMale.Add("Will");
        FRNamesMale.Add("Roy");
        FRNamesMale.Add("Ernest");
        FRNamesMale.Add("Richard");
        FRNamesMale.Add("Charlie");
        FRNamesMale.Add("Joe");
        FRNamesMale.Add("David");
        FRNamesMale.Add("Louis");
        FRNamesMale.Add("Clarence");
        FRNamesMale.Add("Samuel");
        FRNamesMale.Add("Albert");

        // ----- Surnames ---------
        SRNames.Add("Smith");
        SRNames.Add("Brown");
        SRNames.Add("Robinson");
        SRNames.Add("Morgans");
        SRNames.Add("Fletcher");
        SRNames.Add("Jones");
        SRNames.Add("Williams");
        SRNames.Add("Taylor");
        SRNames.Add("Davies");
        SRNames.Add("Wilson");
        SRNames.Add("Evans");
        SRNames.Add("Thomas");
        SRNames.Add("Johnson");
        SRNames.Add("Roberts");
        SRNames.Add("Walker");
        SRNames.Add("Wright");
        SRNames.Add("Thompson");
        SRNames.Add("White");
        SRNames.Add("Hughes");
        SRNames.Add("Edwards");
        SRNames.Add("Green");
        SRNames.Add("Lewis");
        SRNames.Add("Harris");
        SRNames.Add("Martin");
        SRNames.Add("Jackson");
        SRNames.Add("Clarke");

        // ----- Female Name ---------
        FRNamesFemale.Add("Mary");
        FRNamesFemale.Add("Anna");
        FRNamesFemale.Add("Elizabeth");
        FRNamesFemale.Add("Helen");
        FRNamesFemale.Add("Florence");
        FRNamesFemale.Add("Emma");
        FRNamesFemale.Add("Margret");
        FRNamesFemale.Add("Minnie");
        FRNamesFemale.Add("Bertha");
        FRNamesFemale.Add("Clara");
        FRNamesFemale.Add("Alice");
        FRNamesFemale.Add("Annie");
        FRNamesFemale.Add("Bessie");
        FRNamesFemale.Add("Grace");
        FRNamesFemale.Add("Ethel");
        FRNamesFemale.Add("Sarah");
        FRNamesFemale.Add("Ella");
        FRNamesFemale.Add("Martha");
        FRNamesFemale.Add("Nellie");
        FRNamesFemale.Add("Mabel");
        FRNamesFemale.Add("Laura");
        FRNamesFemale.Add("Carrie");
        FRNamesFemale.Add("Maude");
        FRNamesFemale.Add("Gertrude");
        FRNamesFemale.Add("Rose");
        FRNamesFemale.Add("Edith");
        FRNamesFemale.Add("Jennie");
        FRNamesFemale.Add("Eva");
        FRNamesFemale.Add("Julia");
        FRNamesFemale.Add("Myrtle");
        FRNamesFemale.Add("Louise");
        FRNamesFemale.Add("Lillie");
        FRNamesFemale.Add("Frances");
        FRNamesFemale.Add("Catherine");
        FRNamesFemale.Add("Marie");
        FRNamesFemale.Add("Josephine");

        // ----- Crime Lists ---------
        CrimesListMale.Add("Theft");
        CrimesListMale.Add("Body Snatching");
        CrimesListMale.Add("Piracy");
        CrimesListMale.Add("Murder");

        CrimesListFemale.Add("Theft");
        CrimesListFemale.Add("Body Snatching");
        CrimesListFemale.Add("Piracy");
        CrimesListFemale.Add("Murder");
        CrimesListFemale.Add("Witchery");

        // ----- Crime Description Lists ---------
       // ---- Items Stolen ----
        itemStolen.Add("a pair of shoes ");
        // Each item ends with a space because GenCrimeDesc appends "worth" straight after it.
        itemStolen.Add("a bolt of cloth ");
        itemStolen.Add("a lamb ");
        itemStolen.Add("two loaves of bread ");
        itemStolen.Add("a pie ");
       // ---- Pirate Actions ----
        pirateAct.Add("attacked trade ships");
        pirateAct.Add("stole a trade ship");
        pirateAct.Add("worked for a pirate");
       // ---- Murder ----
        murderVictim.Add("a man");
        murderVictim.Add("a woman");
        murderVictim.Add("a child");
       // ---- Witchery ----
        witchCurse.Add("caused disease");
        witchCurse.Add("stole a child");
        witchCurse.Add("turned milk to blood");
        witchCurse.Add("caused harvests to fail");
        witchCurse.Add("communicated with the devil");
        witchCurse.Add("own a black cat");
        witchCurse.Add("live alone");
        witchCurse.Add("have a birthmark");

        // ----- Loading Crime Icons ---------
        theftIcon = Resources.Load<Sprite>("Sprites/CrimeIcons/TheftIconx10");
        // Resources.Load returns null rather than throwing when nothing is found at a path, so a
        // wrong path leaves the field null without an error here.
        bodySnatchingIcon = Resources.Load<Sprite>("Sprites/CrimeIcons/GraveIconx10");
        piracyIcon = Resources.Load<Sprite>("Sprites/CrimeIcons/PirateIconx10");
        murderIcon = Resources.Load<Sprite>("Sprites/CrimeIcons/MurderIconx10");
        wictheryIcon = Resources.Load<Sprite>("Sprites/CrimeIcons/WitchIconx10");

        // ----- Loading Sentence Numeral Icons ---------
        numeral1 = Resources.Load<Sprite>("Sprites/Numerals/1x10");
        // GenNumeralSprite returns only numerals 2, 4, 6, 8 and 10, matching the sentences
        // GenSentence can produce.
        numeral2 = Resources.Load<Sprite>("Sprites/Numerals/2x10");
        numeral3 = Resources.Load<Sprite>("Sprites/Numerals/3x10");
        numeral4 = Resources.Load<Sprite>("Sprites/Numerals/4x10");
        numeral5 = Resources.Load<Sprite>("Sprites/Numerals/5x10");
        numeral6 = Resources.Load<Sprite>("Sprites/Numerals/6x10");
        numeral7 = Resources.Load<Sprite>("Sprites/Numerals/7x10");
        numeral8 = Resources.Load<Sprite>("Sprites/Numerals/8x10");
        numeral9 = Resources.Load<Sprite>("Sprites/Numerals/9x10");
        numeral10 = Resources.Load<Sprite>("Sprites/Numerals/10x10");

        // ----- Head Sprites ---------
         maleHead = Resources.Load<Sprite>("Sprites/Face/MaleHead");
         femaleHead = Resources.Load<Sprite>("Sprites/Face/FemaleHead");
         // The EA heads are returned only when race is "eastAsain"; every other race gets the
         // plain heads.
         maleHeadEA = Resources.Load<Sprite>("Sprites/Face/MaleHeadEA");
         femaleHeadEA = Resources.Load<Sprite>("Sprites/Face/FemaleHeadEA");

        // ----- Hairstyle Sprites ---------
        // ----- Blonde ----------
         blondeHairMale = Resources.Load<Sprite>("Sprites/HairMale/MaleBlonde");
         blondeHairMale2 = Resources.Load<Sprite>("Sprites/HairMale/MaleBlonde2");
         blondeHairMale3 = Resources.Load<Sprite>("Sprites/HairMale/MaleBlonde3");

        // ----- Brown ----------
         brownHairMale = Resources.Load<Sprite>("Sprites/HairMale/MaleBrown");
         brownHairMale2 = Resources.Load<Sprite>("Sprites/HairMale/MaleBrown2");
         brownHairMale3 = Resources.Load<Sprite>("Sprites/HairMale/MaleBrown3");

         blondeHairFemale = Resources.Load<Sprite>("Sprites/HairFemale/FemaleBlonde");
         blondeHairFemale2 = Resources.Load<Sprite>("Sprites/HairFemale/FemaleBlonde2");

         brownHairFemale = Resources.Load<Sprite>("Sprites/HairFemale/FemaleBrown");
         brownHairFemale2 = Resources.Load<Sprite>("Sprites/HairFemale/FemaleBrown2");

        // ----- Red ----------
         redHairMale = Resources.Load<Sprite>("Sprites/HairFemale/MaleRed");
         redHairMale2 = Resources.Load<Sprite>("Sprites/HairFemale/MaleRed2");
         redHairMale3 = Resources.Load<Sprite>("Sprites/HairFemale/MaleRed3");

         redHairFemale = Resources.Load<Sprite>("Sprites/HairFemale/FemaleRed");
         redHairFemale2 = Resources.Load<Sprite>("Sprites/HairFemale/FemaleRed2");

        // ----- Black ----------
         blackHairMale = Resources.Load<Sprite>("Sprites/HairMale/MaleBlack");
         // East Asian accused get these black styles whatever hair colour key was generated.
         blackHairFemale = Resources.Load<Sprite>("Sprites/HairFemale/FemaleBlack");

        // ----- Beard Sprites ---------
        beard = Resources.Load<Sprite>("Sprites/FacialHair/Beard");
        beard2 = Resources.Load<Sprite>("Sprites/FacialHair/Beard2");
        beard3 = Resources.Load<Sprite>("Sprites/FacialHair/Beard3");
        beard4 = Resources.Load<Sprite>("Sprites/FacialHair/Beard4");
        beard5 = Resources.Load<Sprite>("Sprites/FacialHair/Beard5");
    }

    // ------------------------   Generating the Data   ------------------------
    public void GenerateCriminal()
    {
       // Values have to be generated first, because the constructor below copies whatever the
       // fields hold at that moment.
       GenCriminalValues(); // Generate the Accused values
       // The argument order must match AccusedBaseClass's constructor exactly; many neighbouring
       // parameters share a type (strings, ints, sprites), so a swap would still compile but put
       // the wrong value on the card.
       AccusedBaseClass GenAccused = new AccusedBaseClass(accusedName, accusedCrime, accusedRace, accusedGender, accusedHairColour, // Generator pumped out the values into the following
                                                          accusedFacialHairColour, accusedEyeColour, accusedCrimeDesc, accusedSentence, accusedSentenceDay, accusedReleaseDay,
                                                          daysLeftInGaol, hasSeal, headSprite, hairSprite, facialHairSprite, crimeSprite, numeralSprite);
        // Relies on fc set in Awake; if that lookup failed, this call throws.
        fc.SetCardData(GenAccused); // This then fills the card with the data

    }

    /// <summary>
    /// The order of these steps matters, because later helpers read fields set by earlier ones:
    /// name, hair and head need gender, eyes and hair need race, description, sentence, seal and
    /// icon need the crime, and the numeral needs the sentence.
    /// </summary>
    private void GenCriminalValues()
    {
        // Range with int arguments excludes the upper bound, so this yields 0 or 1 with equal
        // odds.
        accusedGender = GenGender(UnityEngine.Random.Range(0,2)); //Random Number between 0 - 1

        // Both genders share the first-name bound of 36 because both first-name lists hold 36
        // entries; the surname bound 26 matches SRNames.
        accusedName = GenName(UnityEngine.Random.Range(0,36), UnityEngine.Random.Range(0,26), accusedGender); // Random number between 0 - 35
        accusedRace = GenRace(UnityEngine.Random.Range(0,20)); //Random Number between 0 - 19
        // Both indices are drawn every time, but GenCrime uses only the one for the chosen gender:
        // 0 to 3 for the four male crimes, 0 to 4 for the five female ones. accusedCrime still
        // holds the last criminal's crime here and serves as the value to avoid.
        accusedCrime = GenCrime(UnityEngine.Random.Range(0,4), UnityEngine.Random.Range(0,5), accusedGender, accusedCrime);
        // The number is ignored for an East Asian accused, who always gets Brown eyes.
        accusedEyeColour = GenEyeColour(UnityEngine.Random.Range(0,3), accusedRace); // Random Number between 0 - 2
        accusedHairColour = GenHairColour(UnityEngine.Random.Range(0,12), accusedGender, accusedRace); // Random Number between 0 - 11
        // Only White males use the number; East Asian males get "Black" and every female gets
        // "None".
        accusedFacialHairColour = GenFacialHairColour(UnityEngine.Random.Range(0,9), accusedGender, accusedRace); // Random Number between 0 - 8
        accusedCrimeDesc = GenCrimeDesc(accusedCrime);
        // Reads the crime just chosen, so this has to stay after the GenCrime line.
        accusedSentence = GenSentence(accusedCrime);
        accusedSentenceDay = 0; // Blank placeholder, this will be fixed in the next function to determine the day the accused reaches the end of their sentence
        accusedReleaseDay = 0;
        // The extra day over the sentence: Piracy's 6 gives 7.
        daysLeftInGaol = accusedSentence + 1;
        // Theft and Body Snatching never carry a seal, Murder and Witchery always do, and Piracy
        // does half the time.
        hasSeal = GenSeal(accusedCrime);
        headSprite = GenHeadSprite(accusedGender, accusedRace);
        hairSprite = GenHairSprite(accusedHairColour, accusedGender, accusedRace);
        facialHairSprite = GenFacialHairSprite(accusedFacialHairColour, accusedGender, accusedRace);
        crimeSprite = GenCrimeSprite(accusedCrime);
        numeralSprite = GenNumeralSprite(accusedSentence);
    }

      /// <summary>
      /// Only 0 maps to Male; any other value, not just 1, gives Female.
      /// </summary>
      private string GenGender(int num)
    {
        string gender = "";
        if (num == 0)
        {
            gender = "Male";
        }
        else
        {
            gender = "Female";
        }
        return gender;
    }

    /// <summary>
    /// Picks a first name and surname by index and, if either equals the one chosen for the
    /// previous criminal, rerolls it among the other names. The reroll removes the repeated name,
    /// draws from the 35 (or 25) names left, then appends the removed name to the end, so the list
    /// keeps its size for the fixed index ranges while its order shifts over time. Example: if
    /// index 4 repeats the last first name, it is removed, a different name is drawn, and it
    /// returns at index 35.
    /// </summary>
    private string GenName(int IndexFNames, int IndexSNames, string gender)
    {
        // ------ First Name ------
        string Fname = "";
        string Sname = "";
        if (gender == "Male")
        {
             Fname = FRNamesMale[IndexFNames];
            if (Fname == prevFirstName) // Avoid repeated first names
            {
                FRNamesMale.RemoveAt(IndexFNames);
                Fname = FRNamesMale[UnityEngine.Random.Range(0,35)];
                FRNamesMale.Add(prevFirstName);
                prevFirstName = Fname;
            }
        }
        else 
        {
             Fname = FRNamesFemale[IndexFNames];
            if (Fname == prevFirstName) // Avoid repeated first names
            {
                FRNamesFemale.RemoveAt(IndexFNames);
                Fname = FRNamesFemale[UnityEngine.Random.Range(0,35)];
                FRNamesFemale.Add(prevFirstName);
                prevFirstName = Fname;
            }
        }
        // Runs on every call, so the next call compares against this criminal's first name
        // whichever gender they had.
        prevFirstName = Fname;

        // ------ Surname ------
        Sname = SRNames[IndexSNames];
        // Uses the same remove, reroll and re-append scheme as the first names, with 25 surnames
        // left to draw from, so the reroll can never return the same surname.
        if (Sname == prevSurName) // Avoid repeated surnames
        {
            SRNames.RemoveAt(IndexSNames);
            Sname = SRNames[UnityEngine.Random.Range(0,25)];
            SRNames.Add(prevSurName);
            prevSurName = Sname;
        }
        prevSurName = Sname;

        // A single space joins the two parts, e.g. "Mary Smith".
        return (Fname + " " + Sname);
    }

    /// <summary>
    /// 0 or 1 out of 0 to 19 gives 2 chances in 20. The string "eastAsain" is the exact key every
    /// other helper compares against, so its spelling has to stay the same in all of them.
    /// </summary>
    private string GenRace(int rnd) // Random gen race, with 10% chance to generate an East Asian
    {
        string race = "";
         if (rnd <= 1)
         {
            race = "eastAsain";
         }
         else
         {
            race = "White";
         }
        return race;
    }

    /// <summary>
    /// Rerolls when the pick equals previousCrime, using the same remove, draw and re-append scheme
    /// as GenName, so the lists keep 4 and 5 entries. On the first call previousCrime is null and
    /// never matches. A gender other than "Male" or "Female" returns an empty string.
    /// </summary>
    private string GenCrime(int num, int num2, string gender, string previousCrime) // This function is used to generate a random crime from the crime list
    // This will be used to influence the punishment 
    {
        string crime = "";
        if (gender == "Male") // Using an else if here as gender will only be male or female
        {
            crime = CrimesListMale[num];
            if (crime == previousCrime) // Avoid repeated crimes
            {
                CrimesListMale.RemoveAt(num);
                // Draws from the 3 male crimes left after the removal, so the result always
                // differs from the previous crime.
                crime = CrimesListMale[UnityEngine.Random.Range(0, 3)];
                CrimesListMale.Add(previousCrime);
            }
        }
        else if (gender == "Female")
        {
            crime = CrimesListFemale[num2];
            if (crime == previousCrime) // Avoid repeated crimes
            {
                CrimesListFemale.RemoveAt(num2);
                // Draws from the 4 female crimes left after the removal; the removed crime goes
                // back in at the end.
                crime = CrimesListFemale[UnityEngine.Random.Range(0, 4)];
                CrimesListFemale.Add(previousCrime);
            }
        }
        return (crime);
    }

     /// <summary>
     /// Builds the card text from the crime name, filling in a random entry from the matching list;
     /// an unrecognised crime returns an empty string.
     /// </summary>
     private string GenCrimeDesc(string crime) // Could have the lists in this function but decided to put it with the rest of the lists. Not sure which option would
    // be better practice.
    {
        string crimeDesc = "";
        switch (crime)
        {
            case "Theft":
                // The int Range excludes the top value, so the amount is £1 to £4, giving for
                // example "They stole a pie worth £3. They will be hung after their sentence."
                crimeDesc = "They stole " + itemStolen[UnityEngine.Random.Range(0,5)] + "worth £" + UnityEngine.Random.Range(1,5) + ". They will be hung after their sentence.";
                break;
            case "Body Snatching":
                crimeDesc = "They have been accused of taking a corpse from a graveyard. They will be hung after their sentence.";
                break;
            case "Piracy":
                // The bound 3 matches the three pirateAct entries.
                crimeDesc = "They " + pirateAct[UnityEngine.Random.Range(0,3)] + ". They will be placed in a gibbet after their sentence.";
                break;
            case "Murder":
                // The bound 3 matches the three murderVictim entries.
                crimeDesc = "Accused of killing " + murderVictim[UnityEngine.Random.Range(0,3)] + ". They will be hung after their sentence.";
                break;
            case "Witchery":
                // The bound 8 matches the eight witchCurse entries.
                crimeDesc = "They " + witchCurse[UnityEngine.Random.Range(0,8)] + ". They will be burned at the stake after their sentence.";
                break;
        }
        return crimeDesc;
    }

    /// <summary>
    /// Any race other than "White" falls to the else and gets Brown; for White, 0, 1 and 2 give
    /// Brown, Blue and Green with equal odds.
    /// </summary>
    private string GenEyeColour(int num, string race)
    {
        string ecolour = "";
        if (race == "White") // East Asian Accused will always have Brown eyes
        {
            if (num == 0)
            {
                ecolour = "Brown";
            }
            else if (num == 1)
            {
                ecolour = "Blue";
            }
            else if (num == 2)
            {
                ecolour = "Green";
            }
        }
        else
        {
            ecolour = "Brown";
        }
        return ecolour;
    }

    /// <summary>
    /// Returns a style key, not only a colour. For a White male, 0 to 8 pick one of nine styles and
    /// 9 to 11 give Bald, so Bald comes up 3 times in 12; for a White female each of six styles
    /// appears twice, so each has a 2 in 12 chance.
    /// </summary>
    private string GenHairColour(int num, string gender, string race)
    {
        string hcolour = "";
        if (race == "eastAsain") // East Asian Accused will always have black hair, and there are 12 in total style and colour options for males and females.
        {
            hcolour = "Black";
        }
        else
        {
            if (gender == "Male")
            {
                switch (num)
                {
                    case 0:
                        hcolour = "Brown";
                        break;
                    case 1:
                        hcolour = "Brown2";
                        break;
                    case 2:
                        hcolour = "Brown3";
                        break;
                    case 3:
                        hcolour = "Blonde";
                        break;
                    case 4:
                        hcolour = "Blonde2";
                        break;
                    case 5:
                        hcolour = "Blonde3";
                        break;
                    case 6:
                        hcolour = "Red";
                        break;
                    case 7:
                        hcolour = "Red2";
                        break;
                    case 8:
                        hcolour = "Red3";
                        break;
                    case 9:
                        hcolour = "Bald";
                        break;
                    case 10:
                        hcolour = "Bald";
                        break;
                    case 11:
                        hcolour = "Bald";
                        break;
                }
            }
            else
            {
                switch (num)
                {
                    case 0:
                        hcolour = "Brown";
                        break;
                    case 1:
                        hcolour = "Brown2";
                        break; 
                    case 2:
                        hcolour = "Brown";
                        break;
                    case 3:
                        hcolour = "Brown2";
                        break;
                    case 4:
                        hcolour = "Blonde";
                        break;
                    case 5:
                        hcolour = "Blonde2";
                        break;
                    case 6:
                        hcolour = "Blonde";
                        break;
                    case 7:
                        hcolour = "Blonde2";
                        break;
                    case 8:
                        hcolour = "Red";
                        break;
                    case 9:
                        hcolour = "Red2";
                        break;
                    case 10:
                        hcolour = "Red";
                        break;
                    case 11:
                        hcolour = "Red2";
                        break;
                }
            }
        }
        return hcolour;
    }

    /// <summary>
    /// East Asian males get "Black", but GenFacialHairSprite returns null for that race regardless.
    /// For White males, 0 to 4 pick one of five beard keys and 5 to 8 give None, so 4 in 9 have no
    /// beard. Women always get "None".
    /// </summary>
    private string GenFacialHairColour(int num, string gender, string race)
    {
        string fcolour = "";
        if (race == "eastAsain")
        {
            if (gender == "Male")
            {
                fcolour = "Black";
            }
            else
            {
                fcolour = "None";
            }
        }
        else
        {
            if (gender == "Male")
            {
                switch (num)
                {
                    case 0:
                        fcolour = "Brown";
                        break;
                    case 1:
                        fcolour = "Brown2";
                        break;
                    case 2:
                        fcolour = "Brown3";
                        break;
                    case 3:
                        fcolour = "Brown4";
                        break;
                    case 4:
                        fcolour = "Brown5";
                        break;
                    case 5:
                        fcolour = "None";
                        break;
                    case 6:
                        fcolour = "None"; 
                        break;
                    case 7:
                        fcolour = "None"; 
                        break;
                    case 8:
                        fcolour = "None"; 
                        break;
                }
            }
            else
            {
                fcolour = "None";
            }
        }
        return fcolour;
    }

    /// <summary>
    /// Sentences rise by two per crime from 2 to 10; an unrecognised crime gives 0, which makes
    /// daysLeftInGaol 1 and GenNumeralSprite return null.
    /// </summary>
    private int GenSentence(string crime) // Decides the sentence for the accused based on their crime
    {
        int sentence = 0;
            switch (crime)
            {
                case "Theft":
                    sentence = 2;
                    break;
                case "Body Snatching":
                    sentence = 4;
                    break;
                case "Piracy":
                    sentence = 6;
                    break;
                case "Murder":
                    sentence = 8;
                    break;
                case "Witchery":
                    sentence = 10;
                    break;
            }
        return sentence;
    }

    // ------ Seal Randomiser ------
     private bool GenSeal(string crime) // Decides whether the accused has a seal or not, based on their crime
    {
        // Starts false, so a crime string that matches none of the branches also yields no seal.
        bool hasSeal = false;
        if(crime == "Theft" || crime == "Body Snatching")
        {
            hasSeal = false;
        }
        else if (crime == "Murder" || crime == "Witchery")
        {
            hasSeal = true;
        }
        else if (crime == "Piracy")
        {
            // Range(0,2) returns 0 or 1; 0 gives a seal.
            switch(UnityEngine.Random.Range(0,2)) // Random chance (50/50) for Piracy Accused to have a seal
            {
                case 0:
                    hasSeal = true;
                    break;
                case 1:
                    hasSeal = false;
                    break;
            }
        }
        return hasSeal;
    }

     // ------ Image Generators ------
     private Sprite GenHeadSprite(string gender, string race)
    {   
        // Chooses one of four heads by race and gender; any gender other than "Male" gets a female
        // head.
        Sprite sprite = null;
        if (race == "eastAsain")
        {
            if (gender == "Male")
            {
                sprite = maleHeadEA;
            }
            else
            {
                 sprite = femaleHeadEA;
            }     
        }
        else
        {
            if (gender == "Male")
            {
                sprite = maleHead;
            }
            else
            {
                sprite = femaleHead;
            }
        }
        return sprite;
    }

    /// <summary>
    /// East Asian accused ignore the colour key and get the black style for their gender. For other
    /// races the key from GenHairColour picks the sprite; "Bald" and any key without a case return
    /// null, as does a female key like "Brown3" that only males can get.
    /// </summary>
    private Sprite GenHairSprite(string colour, string gender, string race)
    {
        Sprite sprite = null;
        if (race == "eastAsain")
        {
            if (gender == "Male")
            {
                sprite = blackHairMale;
            }
            else
            {
                sprite = blackHairFemale;
            }
        }
        else
        {
            if (gender == "Male")
            {
                switch (colour)
                {
                    case "Brown":
                        sprite = brownHairMale;
                        break;
                    case "Brown2":
                        sprite = brownHairMale2;
                        break;
                    case "Brown3":
                        sprite = brownHairMale3;
                        break;
                    case "Blonde":
                        sprite = blondeHairMale;
                        break;
                    case "Blonde2":
                        sprite = blondeHairMale2;
                        break;
                    case "Blonde3":
                        sprite = blondeHairMale3;
                        break;
                    case "Red":
                        sprite = redHairMale;
                        break;
                    case "Red2":
                        sprite = redHairMale2;
                        break;
                    case "Red3":
                        sprite = redHairMale3;
                        break;
                    case "Bald":
                        sprite = null;
                        break;
                }
            }
            else
            {
                switch (colour)
                {
                    case "Brown":
                        sprite = brownHairFemale;
                        break;
                    case "Brown2":
                        sprite = brownHairFemale2;
                        break;
                    case "Blonde":
                        sprite = blondeHairFemale;
                        break;
                    case "Blonde2":
                        sprite = blondeHairFemale2;
                        break;
                    case "Red":
                        sprite = redHairFemale;
                        break;
                    case "Red2":
                        sprite = redHairFemale2;
                        break;
                }
            }
        }
        return sprite;
    }

    
     /// <summary>
     /// Returns a beard sprite only for a White male whose key is Brown to Brown5, mapping them in
     /// order to the five beard sprites; "None", any other key, East Asian and female accused all
     /// get null.
     /// </summary>
     private Sprite GenFacialHairSprite(string facialColour, string gender, string race)
    {
        Sprite sprite = null;
        if (race == "eastAsain")
        {
            sprite = null;
        }
        else
        {
            if (gender == "Male")
            {
                switch (facialColour)
                {
                    case "None":
                        sprite = null;
                        break;
                    case "Brown":
                        sprite = beard;
                        break;
                    case "Brown2":
                        sprite = beard2;
                        break;
                    case "Brown3":
                        sprite = beard3;
                        break;
                    case "Brown4":
                        sprite = beard4;
                        break;
                    case "Brown5":
                        sprite = beard5;
                        break;
                }
            }
            else
            {
                sprite = null;
            }
        }
        return sprite;

    }

     /// <summary>
     /// An unrecognised crime string returns null.
     /// </summary>
     private Sprite GenCrimeSprite(string crime) // Sprite Icon for Criminal's crime
    {
        Sprite sprite = null;
        switch(crime)
        {
            case "Theft":
                sprite = theftIcon;
                break;
            case "Body Snatching":
                sprite = bodySnatchingIcon;
                break;
            case "Piracy":
                sprite = piracyIcon;
                break;
            case "Murder":
                sprite = murderIcon;
                break;
            case "Witchery":
                sprite = wictheryIcon;
                break;
        }
        return sprite;
    }

    /// <summary>
    /// Only the even sentences 2 to 10 produced by GenSentence have cases; any other value,
    /// including 0, returns null.
    /// </summary>
    private Sprite GenNumeralSprite(int sentence)
    {
        Sprite sprite = null;
        switch (sentence)
        {
            case 2:
                sprite = numeral2;
                break;
            case 4:
                sprite = numeral4;
                break;
            case 6:
                sprite = numeral6;
                break;
            case 8:
                sprite = numeral8;
                break;
            case 10:
                sprite = numeral10;
                break;
        }

        return sprite;
    }
}
