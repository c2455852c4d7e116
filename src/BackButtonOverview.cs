using UnityEngine;

/// <summary>
/// Closes the cell overview and lets the card take input again.
/// </summary>
public class BackButtonOverview : MonoBehaviour
{
    GameObject cellOverview;
    CellBreifBox cbb;
    CardLogic cl;

    public void BackButton()
    {
        cellOverview = GameObject.Find("CellOverview");
        cl = GameObject.Find("Card").GetComponent<CardLogic>();
        cbb = GameObject.Find("GameManager").GetComponent<CellBreifBox>();

        // Clearing isDisplay lets the info card open again.
        cbb.isDisplay = false;
        // Cleared so the next click on the same cell opens it again.
        cbb.currentCellOpen = null;
        cl.canReceive = true;
        cellOverview.SetActive(false);
    }


}
