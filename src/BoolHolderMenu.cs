/*
 * Holds the tutorial choice made in the main menu, reset to false on wake.
 */
using UnityEngine;

public class BoolHolderMenu : MonoBehaviour
{
    public bool playTut;

    private void Awake()
    {
        playTut = false;
    }
}
