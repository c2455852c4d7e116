/*
 * The named states a dragged card can be in, ending with Locked.
 */
using UnityEngine;

public enum CardState
{
    Idle,
    Moving,
    Released,
    TooFar,
    Locked,
}
