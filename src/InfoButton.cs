/*
 * Toggles the info card. Opening is allowed only while no cell brief is shown, and while the card
 * is open, both card input and cell briefs are blocked. The hint arrow is hidden on the first
 * press.
 */
using UnityEngine;

public class InfoButton : MonoBehaviour
{
    GameObject infoCard;
    CardLogic cl;
    CellBreifBox cbb;

    bool isOpen;
    public GameObject buttonArrow;

    private void Awake()
    {
        isOpen = false;
        infoCard = GameObject.Find("InfoCard");
        infoCard.SetActive(false);
        cl = GameObject.Find("Card").GetComponent<CardLogic>();
        cbb = GameObject.Find("GameManager").GetComponent<CellBreifBox>();
        // Overrides any arrow assigned in the inspector with the object named ArrowButton.
        buttonArrow = GameObject.Find("ArrowButton");
    }

    public void DisplayInfo()
    {

        if (buttonArrow.activeSelf == true)
        {
            buttonArrow.SetActive(false);
        }

        // If a cell brief is open and the card is closed, the press does nothing.
        if (isOpen == false && cbb.isDisplay == false)
        {
            infoCard.SetActive(true);
            cl.canReceive = false;
            isOpen = true;
            cbb.canDisplay = false;
         }
        else if(isOpen == true)
        {
            infoCard.SetActive(false);
            cl.canReceive = true;
            isOpen = false;
            cbb.canDisplay = true;
        }
    }
}
