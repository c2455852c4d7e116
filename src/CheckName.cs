/*
 * Validates the name typed on the name screen and, if it passes, hands it in upper case to
 * NamePasser. A press is rejected, with the field cleared and the BadName text faded, when the
 * text is empty, matches any blocked list entry regardless of case, is shorter than three
 * characters or holds a non-letter. The list is built in the constructor, so it exists before any
 * press.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CheckName : MonoBehaviour
{

    /// <summary>
    /// Source of the typed name; it is read, cleared and reselected on each rejection.
    /// </summary>
    public InputField PasswordField;
    public Button passwordButton;
    public Text userInput;

    private string Name = "";
    private NamePasser np;
    List<string> profanityList;
    /// <summary>
    /// Fade effect on the BadName object, played on every rejection.
    /// </summary>
    TextFadeOut tfo;


    private void Awake()
    {
        // Found in Awake, before Start wires the button, so a rejection can always play the fade.
        tfo=GameObject.Find("BadName").GetComponent<TextFadeOut>();
    }

    private void Start()
    {
        passwordButton.onClick.AddListener(OnButtonPress);
        np = GameObject.Find("PassName").GetComponent<NamePasser>();
    }

    /// <summary>
    /// Empty input is caught first and only fades the message; the field is neither reselected nor
    /// cleared because it is already blank.
    /// </summary>
    private void OnButtonPress()
    {
        
        if (PasswordField.text == "")
        {
            tfo.FadeOut();
            return;
        }

        // The length and letter checks sit inside this loop, so they run on its first pass;
        // failing input returns before the later list entries are compared.
        for (int i = 0; i < profanityList.Count; i++)
        {
            // Entries are stored in upper case, so upper-casing the input makes the match
            // case-insensitive.
            if (PasswordField.text.ToUpper() == profanityList[i])
            {
                PasswordField.Select();
                PasswordField.text = "";
                tfo.FadeOut();
                return;
            }
            
            // Example: "ab" passes the first list comparison, then fails here because its length
            // is 2.
            if (PasswordField.text.Length < 3)
            {
                PasswordField.Select();
                PasswordField.text = "";
                tfo.FadeOut();
                return;
            }

            string input = PasswordField.text;

            // Example: "abc1" passes the length check, but '1' is not a letter, so it is rejected.
            for (int k = 0; k < input.Length; k++)
            {
                if (!char.IsLetter(input[k]))
                {
                    PasswordField.Select();
                    PasswordField.text = "";
                    tfo.FadeOut();
                    return;
                }
            }
        }

        // Reached only after every list entry was compared and every check passed, e.g. "Tom"
        // arrives here and is passed on as "TOM".
        CallPass();
    }

    /// <summary>
    /// Takes the field text, clears the field, drops this component's UI references and passes the
    /// upper-cased name on.
    /// </summary>
    private void CallPass()
    {
        Name = PasswordField.text;
        PasswordField.text = "";
        PasswordField = null;
        passwordButton = null;
        userInput = null;

        // NamePasser decides from the tutorial flag which scene loads next.
        np.PassName(Name.ToUpper());
    }

    public CheckName()
    {

        // Three-letter upper-case entries plus the empty string and strings of one to three
        // spaces; input is compared to whole entries only, not searched for them.
        profanityList = new List<string>()
        {
            // idk this is really unfortunate, believe me I didn't want to have to do this

            "ARS",
            "ASS",
            "ANL",
            "BBW",
            "BLO",
            "BNP",
            "BUM",
            "BUT",
            "CLT",
            "COC",
            "COK",
            "COQ",
            "CUK",
            "CUM",
            "CNT",
            "CRP",
            "DAM",
            "DIC",
            "DIE",
            "DIK",
            "DIQ",
            "DMT",
            "DYK",
            "FAG",
            "FCK",
            "FEK",
            "FFS",
            "FKR",
            "FML",
            "FUC",
            "FUK",
            "FUQ",
            "FWB",
            "GAI",
            "GAE",
            "GAY",
            "GEY",
            "GIT",
            "GTF",
            "GUN",
            "HIV",
            "HOE",
            "HOR",
            "IRA",
            "JAP",
            "JIS",
            "JIZ",
            "JOB",
            "JYZ",
            "KET",
            "KGB",
            "KKK",
            "KMS",
            "KUM",
            "KOC",
            "KOK",
            "KOQ",
            "KYS",
            "LES",
            "LEZ",
            "LSD",
            "MNG",
            "MUF",
            "NEG",
            "NGR",
            "NIG",
            "NIP",
            "NOB",
            "NOG",
            "NUT",
            "NZI",
            "OMF",
            "OOF",
            "OWO",
            "PAK",
            "PDO",
            "PIS",
            "PEE",
            "POO",
            "PRN",
            "PSY",
            "PUF",
            "PUS",
            "PUU",
            "PYS",
            "QNT",
            "RIM",
            "SEX",
            "SHT",
            "SLT",
            "SOB",
            "STD",
            "STI",
            "TIT",
            "TRD",
            "TWT",
            "UWU",
            "VAG",
            "VAJ",
            "WKR",
            "WNK",
            "WOG",
            "WTF",
            "XXX",

            "",
            " ",
            "  ",
            "   "
        };

    }
}
