/*
 * Wraps a list of high-score entries in one serializable object; the list starts empty, not null.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace BriraTro.Scoreboards 
{
    [System.Serializable]
    public class ScoreboardSaveData
    {
        public List<ScoreboardEntryData> highscores = new List<ScoreboardEntryData>();
    }
}
