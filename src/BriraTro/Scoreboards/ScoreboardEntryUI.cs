/*
 * Shows one scoreboard row: Initialise copies an entry's name into one text field and its score,
 * turned into a string, into the other; both fields are set in the Inspector.
 */
using UnityEngine;
using TMPro;


namespace BriraTro.Scoreboards
{
    public class ScoreboardEntryUI : MonoBehaviour
    {
        [SerializeField] private TextMeshProUGUI entryNameText;
        [SerializeField] private TextMeshProUGUI entryScoreText;

        void Awake()
        {
            
        }

        public void Initialise(ScoreboardEntryData scoreboardEntryData)
        {
            entryNameText.text = scoreboardEntryData.entryName;
            entryScoreText.text = scoreboardEntryData.entryScore.ToString();
        }
    }
}
