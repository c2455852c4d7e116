/*
 * Tracks whether the cursor is over this object's collider, ignoring enter and exit while
 * canReceive is false, and clears the flag whenever the component is disabled.
 */
using UnityEngine;

public class CardLogic : MonoBehaviour
{
    public bool isMouseOver;
    public bool canReceive;
    void Start()
    {
        isMouseOver = false;
        canReceive = true;
    }

    void OnMouseOver()
    {
        if (canReceive)
            isMouseOver = true;
    }

    void OnMouseExit()
    {
        if (canReceive)
            isMouseOver = false;
    }

    void OnDisable()
    {
        isMouseOver = false;
    }

}
