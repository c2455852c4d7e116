/*
 * Three ordered states, named First, Second and Thrid.
 */
using UnityEngine;

public enum EndStatState
{
    First,
    Second,
    Thrid,
}
