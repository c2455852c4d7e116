/*
 * Keeps highscores in highscores.json under Application.persistentDataPath. Every change reads the
 * file, edits the list, writes it back and refreshes the rows, so the file is the only store
 * between calls. Start shows the saved list. AddEntry inserts a score in descending order and
 * trims the list to the cap. ClearScores writes an empty list.
 */
using System.IO;
using UnityEngine;


namespace BriraTro.Scoreboards
{
    /// <summary>
    /// Keeps the saved highscores, highest first, and shows them on the entry rows.
    /// </summary>
    public class Scoreboard : MonoBehaviour
    {
        /// <summary>
        /// The cap applies when entries are added; UpdateUI still shows at most entryRows.Length
        /// rows.
        /// </summary>
        [SerializeField] private int maxScoreboardEntries = 5;
        [SerializeField] private ScoreboardEntryUI[] entryRows;

        private string SavePath => Path.Combine(Application.persistentDataPath, "highscores.json");

        void Start()
        {
            UpdateUI(GetSavedScores());
        }

        /// <summary>
        /// A new entry goes below any equal score, and entries past the cap are dropped.
        /// </summary>
        public void AddEntry(ScoreboardEntryData scoreboardEntryData)
        {
            ScoreboardSaveData savedScores = GetSavedScores();

            // Finds the first entry with a strictly lower score: with scores 9, 7, 7, 4, adding 7
            // gives index 3, so the new 7 lands after the old ones.
            int index = savedScores.highscores.FindIndex(entry => entry.entryScore < scoreboardEntryData.entryScore);
            // No lower score gives -1, and the entry goes on the end.
            savedScores.highscores.Insert(index < 0 ? savedScores.highscores.Count : index, scoreboardEntryData);

            if (savedScores.highscores.Count > maxScoreboardEntries)
            {
                // With six entries and a cap of five, this removes from index 5 onward, which is
                // one entry.
                savedScores.highscores.RemoveRange(maxScoreboardEntries, savedScores.highscores.Count - maxScoreboardEntries);
            }

            SaveScores(savedScores);
            UpdateUI(savedScores);
        }

        public void ClearScores()
        {
            ScoreboardSaveData savedScores = new ScoreboardSaveData();
            SaveScores(savedScores);
            UpdateUI(savedScores);
        }

        /// <summary>
        /// Each row shows one entry; rows without an entry are hidden.
        /// </summary>
        private void UpdateUI(ScoreboardSaveData savedScores)
        {
            for (int i = 0; i < entryRows.Length; i++)
            {
                bool hasEntry = i < savedScores.highscores.Count;
                // Rows past the end of the list are hidden; entries beyond the last row are not
                // shown.
                entryRows[i].gameObject.SetActive(hasEntry);
                if (hasEntry)
                {
                    entryRows[i].Initialise(savedScores.highscores[i]);
                }
            }
        }

        private ScoreboardSaveData GetSavedScores()
        {
            if (!File.Exists(SavePath))
            {
                // With no file yet, the board starts from an empty save data.
                return new ScoreboardSaveData();
            }
            return JsonUtility.FromJson<ScoreboardSaveData>(File.ReadAllText(SavePath));
        }

        private void SaveScores(ScoreboardSaveData scoreboardSaveData)
        {
            // The second argument pretty-prints the JSON.
            File.WriteAllText(SavePath, JsonUtility.ToJson(scoreboardSaveData, true));
        }
    }
}
