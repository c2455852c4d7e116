/*
 * The three tutorial steps that GameLogic_Tutorial moves through in order: Samuel, Phyllis, then
 * ExecuteRelease.
 */
using UnityEngine;

public enum TutorialState { 
    Samuel,
    Phyllis,
    ExecuteRelease
}
