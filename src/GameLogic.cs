/*
 * Runs the card-sorting game. Each frame Update tilts and fades the card by its x position, tracks
 * an idle timeout, turns mouse input and screen bounds into a CardState, then acts on that state.
 * Dragging follows the mouse on x; on release MoveToCenter judges where the card was let go: left
 * stores the criminal as guilty in CriminalStore unless cells are full, right stores them as free.
 * Each sorted card adds a day, and every 20th day grants an execute. ProgressBar ends the game
 * through GameOverGL, and EndStats' button sends the received name and the day count to
 * ScorePasser.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.UI;


public class GameLogic : MonoBehaviour
{
    // Variables
    private CardState CardState;
    private GameObject card;
    private SpriteRenderer sr;
    private CardLogic cl;
    private CriminalStore cs;
    private ScorePasser sp;
    private CellBreifBox cbb;
    [HideInInspector]
    public int days;
    /// <summary>
    /// Maximum world units the card moves toward the centre per frame; with 1, a card at x = 3.5 is
    /// back at 0 after four frames.
    /// </summary>
    private float returnSpeed;

    /// <summary>
    /// Measured in real seconds, so pausing via timeScale does not stop it.
    /// </summary>
    private float idleDelay = 180f; //3 min
    private float lastTime;

    private bool hooked;
    private bool cellsFull;
    /// <summary>
    /// Set by TooFar and cleared by Idle, so drag input is skipped until a frame reaches Idle
    /// without going out of bounds.
    /// </summary>
    private bool ignoreInput;
    [HideInInspector]
    public int numOfExecutes;

    // Game Over Variables
    private string Name;
    private TextMeshProUGUI daysElapsed;
    private TextMeshProUGUI executes;
    private GameObject cellsFullText;
    private GameObject gainedExecute;
    private GameObject endStats;
    private GameObject canvas;
    private GameObject infoButton;
    /// <summary>
    /// Card parts whose alpha fades together with the criminal's name and description.
    /// </summary>
    private SpriteRenderer[] rendArray;
    private TextMeshProUGUI crimName;
    private TextMeshProUGUI crimDesc;

    // Start is called before the first frame update
    void Start()
    {
        CardState = CardState.Idle;

        card = GameObject.Find("Card");
        infoButton = GameObject.Find("InfoButton");
        sr = card.GetComponent<SpriteRenderer>();
        cl = card.GetComponent<CardLogic>();
        cs = GetComponent<CriminalStore>();
        cbb = GetComponent<CellBreifBox>();
        sp = GameObject.Find("DontDestroyOnLoad").GetComponent<ScorePasser>();

        cellsFullText = GameObject.Find("Alert");
        gainedExecute = GameObject.Find("Alert2");

        daysElapsed = GameObject.Find("Days").GetComponent<TextMeshProUGUI>();
        executes = GameObject.Find("Executes").GetComponent<TextMeshProUGUI>();

        returnSpeed = 1f;
        hooked = false;
        cellsFull = false;
        days = 0;
        
        daysElapsed.text = days.ToString();

        endStats = GameObject.Find("EndStatsObject");
        endStats.SetActive(false);
        canvas = GameObject.Find("Canvas");

        // Seven slots, matching the seven renderers filled below.
        rendArray = new SpriteRenderer[7];

        //LOOP ARRAY
        rendArray[0] = card.GetComponent<SpriteRenderer>();
        rendArray[1] = GameObject.Find("CrimeSprite").GetComponent<SpriteRenderer>();
        rendArray[2] = GameObject.Find("WaxStamp").GetComponent<SpriteRenderer>();
        rendArray[3] = GameObject.Find("SentenceSprite").GetComponent<SpriteRenderer>();
        rendArray[4] = GameObject.Find("HeadSprite").GetComponent<SpriteRenderer>();
        rendArray[5] = GameObject.Find("HairSprite").GetComponent<SpriteRenderer>();
        rendArray[6] = GameObject.Find("FacialHairSprite").GetComponent<SpriteRenderer>();

        crimName = GameObject.Find("CriminalName").GetComponent<TextMeshProUGUI>();
        crimDesc = GameObject.Find("CriminalDesc").GetComponent<TextMeshProUGUI>();
        
        // Starts the idle timer from scene start.
        lastTime = Time.realtimeSinceStartup;
    }

    // Update is called once per frame
    void Update()
    {
        // Game over locks the card; the input checks below must not unlock it.
        bool locked = CardState == CardState.Locked;

        // Card Rotation
        card.transform.eulerAngles = new Vector3(0, 0, card.transform.position.x * -1.5f);

        // If player is idle, return to main menu after idleDelay
        if (Time.realtimeSinceStartup - lastTime > idleDelay)
        {
            // Build index 0 is the main menu.
            SceneManager.LoadScene(0);
        }

        // Reset the idle timer when the player presses the mouse
        if (Input.GetMouseButtonDown(0))
        {
            lastTime = Time.realtimeSinceStartup;
        }

        // Letting go anywhere counts as a release while the card is off centre, even if the
        // pointer has left the card.
        if (Input.GetMouseButtonUp(0) && card.transform.position.x != 0)
        {
            CardState = CardState.Released;
        }

        if (card.transform.position.x > 0)
        {
            for (int i = 0; i < rendArray.Length; i++)
            {
                Color rendColor = rendArray[i].color;
                // Alpha is 0.8 / |x| capped at 1: at x = 0.5 it would be 1.6 and is capped to 1,
                // at x = 4 it is 0.2. At exactly 0 neither branch runs, so no division by zero.
                rendColor.a = (0.8f / card.transform.position.x);

                if (rendColor.a > 1f)
                {
                    rendColor.a = 1f;
                }
                rendArray[i].color = rendColor;
            }

            Color textColor = crimName.color;
            textColor.a = (0.8f / (card.transform.position.x));

            if (textColor.a > 1f)
            {
                textColor.a = 1f;
            }

            crimName.color = textColor;
            crimDesc.color = textColor;
        }
        else if (card.transform.position.x < 0)
        {
            for (int i = 0; i < rendArray.Length; i++)
            {
                Color rendColor = rendArray[i].color;
                rendColor.a = (0.8f / -card.transform.position.x);

                if (rendColor.a > 1f)
                {
                    rendColor.a = 1f;
                }
                rendArray[i].color = rendColor;
            }

            Color textColor = crimName.color;
            textColor.a = (0.8f / (-card.transform.position.x));

            if (textColor.a > 1f)
            {
                textColor.a = 1f;
            }

            crimName.color = textColor;
            crimDesc.color = textColor;
        }

        if (!ignoreInput)
        {
            // If mouse is down and the mouse pointer is on the object
            if (Input.GetMouseButtonDown(0) && cl.isMouseOver == true)
            {
                CardState = CardState.Moving;
            }
            else if (Input.GetMouseButtonUp(0) && cl.isMouseOver == true)
            {
                CardState = CardState.Released;
            }
        }

        // Past ±7, or with the pointer outside the screen band below, the state becomes TooFar,
        // which returns the card without ever calling MoveToCenter, so nothing is sorted.
        if (card.transform.position.x > 7 || card.transform.position.x < -7)
        {
            CardState = CardState.TooFar;
        }

        // Bounds are screen pixels: y must lie within 150–1000 and x within 1–1650.
        if (Input.mousePosition.y < 150 || Input.mousePosition.y > 1000)
        {
            CardState = CardState.TooFar;
        }

        if (Input.mousePosition.x < 1 || Input.mousePosition.x > 1650)
        {
            CardState = CardState.TooFar;
        }

        // Applied last so that no check above can unlock a finished game.
        if (locked)
        {
            CardState = CardState.Locked;
        }

        switch (CardState)
        {
            case CardState.Idle:
                ignoreInput = false;
                // move card to center slowly
                if (card.transform.position.x != 0)
                {
                    // Snaps home once within returnSpeed of the centre.
                    card.transform.position = Vector2.MoveTowards(card.transform.position, new Vector2(0, 0), returnSpeed);
                }
                break;

            case CardState.Moving:

                MoveCard();
                // Catches a button released off the card, which the hover-based check above would
                // miss.
                if (!Input.GetMouseButton(0))
                {
                    CardState = CardState.Released;
                }
                break;

            // The card is stepped toward the centre before MoveToCenter reads its position: let go
            // at x = -2.5 it moves to -1.5 and counts as guilty; let go at -1.5 it lands on -0.5
            // and is not sorted.
            case CardState.Released:
                // move card to center slowly
                card.transform.position = Vector2.MoveTowards(card.transform.position, new Vector2(0, 0), returnSpeed);
                // If the card is still within (-1, 1), MoveToCenter returns early and the state
                // stays Released, so the card keeps stepping home.
                MoveToCenter();
                break;

            case CardState.TooFar:
                ignoreInput = true;
                card.transform.position = Vector2.MoveTowards(card.transform.position, new Vector2(0, 0), returnSpeed);
                // Idle only takes over on the next frame, with input still ignored.
                CardState = CardState.Idle;
                break;

            case CardState.Locked:
                // Locked keeps pulling the card home and ignores every drag.
                card.transform.position = Vector2.MoveTowards(card.transform.position, new Vector2(0, 0), returnSpeed);
                break;
        }

        executes.text = ("EXECUTES: " + numOfExecutes);
    }

    private void MoveCard()
    {
        // Converts the pointer to world space; y is forced to 0 so the card only slides sideways.
        Vector2 position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        position.y = 0;
        card.transform.position = position;
    }

    private void MoveToCenter()
    {
        // With cells full, a left drop falls through to the final else, shows the alert and
        // returns unsorted.
        if (card.transform.position.x < -1 && cellsFull == false)
        {
            // Incremented before storing, so the first criminal is stored with day 1.
            days++;
            cs.StoreCriminalGuilty(days);
            daysElapsed.text = days.ToString();
            // Days 20, 40, 60 and so on each add one execute.
            if ((days % 20 == 0) && days != 0)
            {
                numOfExecutes++;
                StartCoroutine(ExecuteFlash());
                gainedExecute.GetComponent<TextFadeOut>().FadeOut();
            }
        }
        else if (card.transform.position.x > 1)
        {
            days++;
            cs.StoreCriminalFree(days);
            daysElapsed.text = days.ToString();
            if ((days % 20 == 0) && days != 0)
            {
                numOfExecutes++;
                StartCoroutine(ExecuteFlash());
                gainedExecute.GetComponent<TextFadeOut>().FadeOut();
            }
        }
        else if (card.transform.position.x > -1 && card.transform.position.x < 1)
        {
            // do nothing
            return;
        }
        else
        {
            if (cellsFull == true)
            {
                cellsFullText.GetComponent<TextFadeOut>().FadeOut();
            }
        }

        // Every outcome except the dead zone sends the card back to Idle.
        CardState = CardState.Idle;
    }

    /// <summary>
    /// Blinks the execute counter three times at 0.2 s steps, about 1.2 s in all.
    /// </summary>
    IEnumerator ExecuteFlash()
    {
        executes.enabled = false;
        yield return new WaitForSeconds(0.2f);
        executes.enabled = true;
        yield return new WaitForSeconds(0.2f);
        executes.enabled = false;
        yield return new WaitForSeconds(0.2f);
        executes.enabled = true;
        yield return new WaitForSeconds(0.2f);
        executes.enabled = false;
        yield return new WaitForSeconds(0.2f);
        executes.enabled = true;
        yield return new WaitForSeconds(0.2f);
    }

    public void CellsFull(bool cellsFullCS)
    {
        // The new value takes effect 0.1 s later; a release in that window still uses the old
        // value.
        StartCoroutine(cellsFullDelay(cellsFullCS));

    }

    IEnumerator cellsFullDelay(bool cellsFullCS)
    {
        yield return new WaitForSeconds(0.1f);
        cellsFull = cellsFullCS;
    }

    /// <summary>
    /// Hides the play canvas, shows the stats panel, locks the card and blocks cell briefs and the
    /// info button with its arrow.
    /// </summary>
    public void GameOverGL()
    {
        canvas.SetActive(false);
        endStats.SetActive(true);
        CardState = CardState.Locked;
        cbb.canDisplay = false;
        infoButton.GetComponent<InfoButton>().buttonArrow.SetActive(false);
        infoButton.SetActive(false);
    }

    public void GameOverPassScore()
    {
        // Get name from GameLogic for this script to get
        sp.GetScores(Name, days);
    }

    /// <summary>
    /// The tutorial flag is not used; only the name is kept.
    /// </summary>
    public void ReceiveName(string name, bool tutorial)
    {
        Name = name;
    }

    public void ReceiveNameTut(string name, bool tutorial)
    {
        Name = name;
    }

    /// <summary>
    /// Undoes GameOverGL's UI changes; setting Idle also releases the lock that Update would
    /// otherwise keep.
    /// </summary>
    public void GameStart()
    {
        canvas.SetActive(true);
        CardState = CardState.Idle;
        cbb.canDisplay = true;
        infoButton.SetActive(true);
    }
}
