/*
 * Toggles the info card. DisplayInfo opens it only while it is closed and the cell brief box is
 * not displaying, and blocks card input and the brief box while it is open; the next call closes
 * it and restores both.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class InfoButton_Tutorial : MonoBehaviour
{
    GameObject infoCard;
    CardLogic cl;
    CellBreifBox_Tutorial cbb;
    bool isOpen;

    private void Awake()
    {
        isOpen = false;
        infoCard = GameObject.Find("InfoCard");
        // Looked up before it is hidden, because GameObject.Find cannot locate inactive objects.
        infoCard.SetActive(false);
        cl = GameObject.Find("Card").GetComponent<CardLogic>();
        cbb = GameObject.Find("GameManager").GetComponent<CellBreifBox_Tutorial>();
    }


    public void DisplayInfo()
    {
        if(!isOpen && !cbb.isDisplay)
        {
            infoCard.SetActive(true);
            cl.canReceive = false;
            isOpen = true;
            cbb.canDisplay = false;
        }
        else if(isOpen)
        {
            infoCard.SetActive(false);
            cl.canReceive = true;
            isOpen = false;
            cbb.canDisplay = true;
        }
    }
}
