using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
/// <summary>
/// Drives the tutorial round: card drag input, the day counter, and the move from Samuel to Phyllis
/// to ExecuteRelease. Only a left drag in Samuel and a right drag in Phyllis advance it.
/// </summary>
public class GameLogic_Tutorial : MonoBehaviour
{

    private GameObject card;
    private SpriteRenderer sr;
    private CardLogic cl;
    private CriminalStore_Tutorial cs;
    private ScorePasser sp;
    private FillCard_Tutorial fc;
    private EventState_Tutorial est;
    private GaolManager_Tutorial gm;


    /// <summary>
    /// World units per frame for MoveTowards. It is not scaled by frame time, so the return speed
    /// depends on frame rate.
    /// </summary>
    float returnSpeed;
    bool hooked;
    /// <summary>
    /// Blocks left (jail) drags. It changes only through CellsFull, and then only after a 0.1 s
    /// delay.
    /// </summary>
    bool cellsFull = false;
    /// <summary>
    /// Set to true when Phyllis is freed. Nothing in this class sets it back to false.
    /// </summary>
    public bool SamChoice;

    /// <summary>
    /// Starts at 0 and rises by one per advancing drag and once more after each door cycle
    /// (NextDay). This is the score that GameOverGL sends.
    /// </summary>
    public int days;
    public int numOfExecutes = 0;

    CardStateTut CardState = CardStateTut.Idle;
    public TutorialState tutState = TutorialState.Samuel;

    string Name;
    TextMeshProUGUI daysElapsed;
    TextFadeOut tfo;
    // Start is called before the first frame update
    void Start()
    {
        CardState = CardStateTut.Idle;
        tutState = TutorialState.Samuel;
        card = GameObject.Find("Card");
        sr = card.GetComponent<SpriteRenderer>();
        cl = card.GetComponent<CardLogic>();
        cs = GetComponent<CriminalStore_Tutorial>();
        est = GetComponent<EventState_Tutorial>();
        fc = card.GetComponent<FillCard_Tutorial>();

        // Start needs objects named Card, DontDestroyOnLoad, Days and Alert in the scene.
        // GameObject.Find returns null for a missing one, and the GetComponent call on it then
        // throws.
        sp = GameObject.Find("DontDestroyOnLoad").GetComponent<ScorePasser>();
        daysElapsed = GameObject.Find("Days").GetComponent<TextMeshProUGUI>();

        tfo = GameObject.Find("Alert").GetComponent<TextFadeOut>();

        gm = GetComponent<GaolManager_Tutorial>();

        returnSpeed = 1.0f;
        hooked = false;
        cellsFull = false;
        days = 0;
        daysElapsed.text = days.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        // The card tilts against its horizontal offset. At x = 4 it rolls -6 degrees, and at the
        // centre it is upright.
        card.transform.eulerAngles = new Vector3(0, 0, card.transform.position.x * -1.5f);

        switch (tutState)
        {
            // Samuel and Phyllis share the same input handling. ExecuteRelease reads no input at
            // all.
            case TutorialState.Samuel:
        // if the mouse is clicked and the card is the object that the mouse clicked, set the card state to Moving
        if (Input.GetMouseButtonDown(0) && cl.isMouseOver)
                    CardState = CardStateTut.Moving;
                else if (Input.GetMouseButtonUp(0) && cl.isMouseOver)

                    CardState = CardStateTut.Released;
                else if (card.transform.position.x > 6 || card.transform.position.x < -6)
                {
                    // This is reached only when no mouse button went down or up this frame. Beyond
                    // ±6 world units the drag is dropped.
                    CardState = CardStateTut.TooFar;
                }

                // if mouse Y is too attached to the bottom of the screen, return the card
                if (Input.mousePosition.y < 150 || Input.mousePosition.y > 1000)
                {
                    CardState = CardStateTut.TooFar;
                }

                // if mouse X is too attached to the right side of the screen, return the card.
                if (Input.mousePosition.x < 1 || Input.mousePosition.x > 1650)
                {
                    CardState = CardStateTut.TooFar;
                }



                // The screen checks above run after the drag checks, so a cursor outside y
                // 150..1000 or x 1..1650 (absolute pixels) overrides Moving or Released in the
                // same frame.
                switch (CardState)
                {
                    // Flipping leaves the card where it is.
                    case CardStateTut.Flipping:
                        break;
                    // Only x is compared because MoveCard always pins y to 0.
                    case CardStateTut.Idle:
                        // when the card is set to the Idle state, move the card towards 0,0 (the center)
                        if (card.transform.position.x != 0)
                            card.transform.position = Vector2.MoveTowards(card.transform.position, new Vector2(0, 0), returnSpeed);

                        break;
                    case CardStateTut.Moving:
                        MoveCard();
                        break;
                    case CardStateTut.Released:
                        // return the card
                        card.transform.position = Vector2.MoveTowards(card.transform.position, new Vector2(0, 0), returnSpeed);
                        // One returnSpeed step happens before MoveToCenter reads x. A card
                        // released at x = 1.5 is judged at 0.5, which is neither side, while a
                        // card released at -2.5 is judged at -1.5 and counts as jailed.
                        MoveToCenter();
                        break;
                    case CardStateTut.TooFar:
                        // return the card
                        card.transform.position = Vector2.MoveTowards(card.transform.position, new Vector2(0, 0), returnSpeed);
                        // Only one step is taken here. Idle then keeps pulling the card toward the
                        // centre over the following frames.
                        CardState = CardStateTut.Idle;
                        break;
                }
                break;
            // Same input handling as Samuel; only the verdict in MoveToCenter differs.
            case TutorialState.Phyllis:
                    // if the mouse is clicked and the card is the object that the mouse clicked, set the card state to Moving
                if (Input.GetMouseButtonDown(0) && cl.isMouseOver)
                    CardState = CardStateTut.Moving;
                else if (Input.GetMouseButtonUp(0) && cl.isMouseOver)
                    CardState = CardStateTut.Released;
                else if (card.transform.position.x > 6 || card.transform.position.x < -6)
                {
                    CardState = CardStateTut.TooFar;
                }


                // if mouse Y is too attached to the bottom of the screen, return the card
                if (Input.mousePosition.y < 150 || Input.mousePosition.y > 1000)
                {
                    CardState = CardStateTut.TooFar;
                }

                // if mouse X is too attached to the right side of the screen, return the card.
                if (Input.mousePosition.x < 1 || Input.mousePosition.x > 1650)
                {
                    CardState = CardStateTut.TooFar;
                }



                switch (CardState)
                {
                    case CardStateTut.Flipping:
                        break;
                    case CardStateTut.Idle:
                        // when the card is set to the Idle state, move the card towards 0,0 (the center)
                        if (card.transform.position.x != 0)
                            card.transform.position = Vector2.MoveTowards(card.transform.position, new Vector2(0, 0), returnSpeed);

                        break;
                    case CardStateTut.Moving:
                        MoveCard();
                        break;
                    case CardStateTut.Released:
                        // return the card
                        card.transform.position = Vector2.MoveTowards(card.transform.position, new Vector2(0, 0), returnSpeed);
                        MoveToCenter();
                        break;
                    case CardStateTut.TooFar:
                        // return the card
                        card.transform.position = Vector2.MoveTowards(card.transform.position, new Vector2(0, 0), returnSpeed);
                        CardState = CardStateTut.Idle;
                        break;
                }

                break;

            // No mouse checks run here. CardState arrives as Idle from MoveToCenter, so the card
            // can only drift back to the centre.
            case TutorialState.ExecuteRelease:
                switch (CardState)
                {
                    case CardStateTut.Flipping:
                        break;
                    case CardStateTut.Idle:
                        // when the card is set to the Idle state, move the card towards 0,0 (the center)
                        if (card.transform.position.x != 0)
                            card.transform.position = Vector2.MoveTowards(card.transform.position, new Vector2(0, 0), returnSpeed);

                        break;
                    case CardStateTut.Moving:
                        MoveCard();
                        break;
                    case CardStateTut.Released:
                        // return the card
                        card.transform.position = Vector2.MoveTowards(card.transform.position, new Vector2(0, 0), returnSpeed);
                        MoveToCenter();
                        break;
                    case CardStateTut.TooFar:
                        // return the card
                        card.transform.position = Vector2.MoveTowards(card.transform.position, new Vector2(0, 0), returnSpeed);
                        CardState = CardStateTut.Idle;
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// The card follows the cursor horizontally only. Forcing y to 0 keeps it on the centre line.
    /// </summary>
    void MoveCard()
    {
        Vector2 newPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        newPos.y = 0;
        card.transform.position = newPos;
    }

    /// <summary>
    /// The band from -1 to 1 on x gives no verdict. A left drag counts only in Samuel while
    /// cellsFull is false, and a right drag counts only in Phyllis. Every release ends in Idle.
    /// </summary>
    void MoveToCenter()
    {
        //if the card is at the left of the screen, trigger the certain method
        if (card.transform.position.x < -1 && !cellsFull)
        {
            switch (tutState)
            {
                case TutorialState.Phyllis:
                    break;
                case TutorialState.ExecuteRelease:
                    break;
                case TutorialState.Samuel:
                    // days is raised before storing, so Samuel is stored with day 1.
                    days++;
                    cs.StoreCriminalGuilty(days);
                    daysElapsed.text = days.ToString();
                    // tutState is advanced before est.NextState is called.
                    tutState = TutorialState.Phyllis;
                    est.NextState();
                    break;
            }
        }
        //if the card is at the right of the screen, trigger the certain method
        else if (card.transform.position.x > 1) 
        {
            switch (tutState)
            {
                case TutorialState.Samuel:
                    break;
                case TutorialState.Phyllis:
                    // Phyllis is stored with day 2, and this free choice is counted in
                    // numOfExecutes.
                    days++;
                    cs.StoreCriminalFree(days);
                    daysElapsed.text = days.ToString();
                    tutState = TutorialState.ExecuteRelease;
                    numOfExecutes++;
                    SamChoice = true;
                    est.NextState();
                    break;
                case TutorialState.ExecuteRelease:
                    break;
            }
        }

        // This also runs for dead-band releases, so the card always drifts back.
        CardState = CardStateTut.Idle;
    }

    /// <summary>
    /// The new value takes effect 0.1 s later, so a release inside that window still sees the old
    /// value. All calls use the same delay, so they apply in call order.
    /// </summary>
    public void CellsFull(bool cellsFullCS)
    {
        StartCoroutine(cellsFullDelay(cellsFullCS));
    }

    IEnumerator cellsFullDelay(bool cellsFullCS)
    {
        yield return new WaitForSeconds(0.1f);
        cellsFull = cellsFullCS;
    }

    /// <summary>
    /// Started by GaolManager_Tutorial once a cell door has opened and shut: the day moves on.
    /// </summary>
    public IEnumerator NextDay()
    {
        days++;
        daysElapsed.text = days.ToString();
        yield break;
    }

    /// <summary>
    /// Name stays null until ReceiveName has run.
    /// </summary>
    public void GameOverGL()
    {
        sp.GetScores(Name, days);
    }

    /// <summary>
    /// succtest goes only to the log.
    /// </summary>
    public void ReceiveName(string name, bool succtest)
    {
        Name = name;
        Debug.Log(succtest);
    }
}
