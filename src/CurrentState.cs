/*
 * An ordered set of named steps, the last of which is Finish.
 */
using UnityEngine;

public enum CurrentState
{
    SamBox,
    SamBox2,
    SamBox3,
    SamAction,
    PhyBox,
    PhyBox2,
    PhyAction,
    ExReBox,
    ExReBox2,
    ExReAction,
    Finish
}
