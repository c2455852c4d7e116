/*
 * A serializable pair holding one scoreboard row's name and score.
 */
using System;
using UnityEngine;


namespace BriraTro.Scoreboards
{
    [System.Serializable]
    public struct ScoreboardEntryData
    {
        public string entryName;
        public int entryScore;
    }
}
