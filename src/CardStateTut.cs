/*
 * Card states for the tutorial, which GameLogic_Tutorial switches on each frame.
 */
using UnityEngine;

public enum CardStateTut
{
    Idle,
    Moving,
    Released,
    TooFar,
    Flipping
}
