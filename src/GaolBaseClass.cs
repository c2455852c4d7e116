/*
 * Plain data for a fixed row of cells: parallel arrays of availability flags and occupants, with
 * every cell available and empty at creation.
 */
using UnityEngine;

public class GaolBaseClass
{
    public bool[] available;
    public AccusedBaseClass[] criminalInGaolArray;
    public int numOfCells;
    public int currentCellNumber;

    public GaolBaseClass(int numOfCells)
    {
        this.numOfCells = numOfCells;
        available = new bool[numOfCells];
        criminalInGaolArray = new AccusedBaseClass[numOfCells];
        for (int i = 0; i < numOfCells; i++)
        {
            available[i] = true;
        }
    }
}
