/*
 * Drives the game only through the host commands wrapped by Play, checking name checks, crime
 * sentences and seals, threat arithmetic, prisoner countdown, full cells, the day-twenty execute,
 * scoreboard order and saving, and the tutorial cell panel. Each test builds its own Play, so each
 * starts from a fresh temporary save folder; Play sets that folder as a process-wide environment
 * variable, which is why test parallelization is disabled for the assembly.
 */
using System.Collections.Generic;
using System.Linq;
using BriraTro.Scoreboards;
using TMPro;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        [Theory]
        [InlineData("")]
        [InlineData("ab")]
        [InlineData("a1b")]
        [InlineData("ass")]
        public void CheckNameRefusesEmptyShortNonLetterAndListedNames(string name)
        {
            // A refused name must leave the menu scene at build index 0, show BadName and never
            // reach NameText.
            Play play = new Play();
            play.Do($"type NameField {name}", "click NameButton", "wait 0.2");
            Assert.Equal(0, play.Scene);
            Assert.NotNull(play.Shown("BadName"));
            Assert.Null(play.Shown("NameText"));
        }

        [Fact]
        public void EachCrimeHasItsSentenceAndSeal()
        {
            Play play = new Play().Round();
            CriminalGenerator generator = play.Get<CriminalGenerator>("GameManager");
            // Keyed by the third '/' segment of the crime sprite name; each set gathers every
            // (sentence, sealed) pair seen for that crime.
            Dictionary<string, HashSet<(int, bool)>> seen = new Dictionary<string, HashSet<(int, bool)>>();
            for (int i = 0; i < 300; i++)
            {
                generator.GenerateCriminal();
                string crime = play.Get<SpriteRenderer>("CrimeSprite").sprite.name.Split('/')[2];
                if (!seen.ContainsKey(crime)) seen[crime] = new HashSet<(int, bool)>();
                seen[crime].Add((play.Sentence, play.Sealed));
            }
            // A one-element set means only that pair turned up in 300 draws. Indexing throws if a
            // crime never appeared at all.
            Assert.Equal(new[] { (4, false) }, seen["GraveIconx10"]);
            Assert.Equal(new[] { (8, true) }, seen["MurderIconx10"]);
            // Ordering by the seal flag lets the sequence compare as unsealed first, then sealed.
            Assert.Equal(new[] { (6, false), (6, true) }, seen["PirateIconx10"].OrderBy(s => s.Item2));
            Assert.Equal(new[] { (2, false) }, seen["TheftIconx10"]);
            Assert.Equal(new[] { (10, true) }, seen["WitchIconx10"]);
        }

        [Fact]
        public void JailingLowersTheThreatBySentenceButNotBelowZero()
        {
            Play play = new Play().Round();
            int freed = play.Sentence;
            // "drag Card 3" frees the first card and "drag Card -3" jails the next, as in PlayTo.
            play.Do("drag Card 3");
            int jailed = play.Sentence;
            play.Do("drag Card -3");
            // Expected threat is five times the freed sentence minus the jailed sentence, floored
            // at zero: freed 4 and jailed 8 gives 12; freed 2 and jailed 10 gives 0.
            Assert.Equal(System.Math.Max(0, 5 * freed - jailed), play.Threat);
            play.Do("drag Card -3");
            Assert.True(play.Threat >= 0);
        }

        [Fact]
        public void APrisonerCountsDownAndLeavesOnTheReleaseDay()
        {
            Play play = new Play().Round();
            int sentence = play.Sentence;
            // The first jailed prisoner lands in cell 0, whose numeral shows the days left.
            play.Do("drag Card -3");
            for (int left = sentence; left > 0; left--)
            {
                Assert.Equal($"[Sprites/Numerals/{left}x10]", play.Shown("Number0"));
                play.Do(play.CellsFull ? "drag Card 3" : "drag Card -3");
            }
            // Each drag is one day, so a sentence of 4 shows 4, 3, 2, 1 and ends on day 5 with
            // cell 0 empty.
            Assert.Equal(1 + sentence, play.Days);
            Assert.Null(play.Shown("Head0"));
        }

        [Fact]
        public void FiveFullCellsRefuseALeftDrop()
        {
            Play play = new Play().Round();
            // The cap of 100 drops keeps the loop bounded if the cells never fill.
            for (int i = 0; i < 100 && !play.CellsFull; i++) play.Do("drag Card -3");
            int days = play.Days;
            play.Do("drag Card -3");
            Assert.Equal(days, play.Days);
            Assert.NotNull(play.Shown("Alert"));
        }

        [Fact]
        public void DayTwentyEarnsAnExecuteForASealedPrisonerOnly()
        {
            Play play = new Play().Round().PlayTo(19);
            TextMeshProUGUI executes = play.Get<TextMeshProUGUI>("Executes");
            Assert.Equal("EXECUTES: 0", executes.text);
            play.PlayTo(20);
            Assert.Equal("EXECUTES: 1", executes.text);
            Assert.NotNull(play.Shown("Alert2"));

            // First throws if no cell holds a sealed prisoner or an unsealed one.
            int sealedCell = Enumerable.Range(0, 5).First(i => play.Shown("Stamp" + i) != null);
            int unsealedCell = Enumerable.Range(0, 5).First(i => play.Shown("Head" + i) != null && play.Shown("Stamp" + i) == null);

            play.Do("drag Card 3", $"click GaolCell{unsealedCell}");
            Assert.Equal("button off", play.Shown("ExecuteButton"));
            Assert.Equal("button on", play.Shown("ReleaseButton"));
            // ThreatPlus text carries a two-character prefix before its number.
            int threat = play.Threat, added = int.Parse(play.Shown("ThreatPlus").Substring(2));
            Assert.Contains("sound: Release", play.Do("click ReleaseButton", "wait 0.1"));
            Assert.Null(play.Shown("Head" + unsealedCell));
            // A release adds the shown amount, capped at 100.
            Assert.Equal(System.Math.Min(100, threat + added), play.Threat);

            play.Do("click BackButton", $"click GaolCell{sealedCell}");
            Assert.Equal("button on", play.Shown("ExecuteButton"));
            Assert.Equal("button off", play.Shown("ReleaseButton"));
            threat = play.Threat;
            int removed = int.Parse(play.Shown("ThreatMinus").Substring(2));
            Assert.Contains("sound: Execute", play.Do("click ExecuteButton", "wait 0.1"));
            Assert.Null(play.Shown("Head" + sealedCell));
            // An execute removes the shown amount, floored at zero, and uses up the earned
            // execute.
            Assert.Equal(System.Math.Max(0, threat - removed), play.Threat);
            Assert.Equal("EXECUTES: 0", executes.text);
        }

        [Fact]
        public void TheScoreboardKeepsTheHighestFirstUpToItsRowsAcrossStarts()
        {
            Play play = new Play();
            play.Do("click ScoreBoard");
            Scoreboard board = play.Get<Scoreboard>("SystemScoreboard");
            int[] scores = { 5, 12, 7, 12, 1, 9 };
            for (int i = 0; i < scores.Length; i++)
                board.AddEntry(new ScoreboardEntryData { entryName = "P" + i, entryScore = scores[i] });

            // A second Play on the same folder proves the entries were saved and reloaded.
            play = new Play(play.SaveFolder);
            play.Do("click ScoreBoard");
            // Scores 12, 12, 9, 7, 5 fill the five rows, the tie keeping P1 before P3; P4's score
            // of 1 falls off as sixth.
            Assert.Equal(new[] { "P1", "P3", "P5", "P2", "P0" }, Enumerable.Range(0, 5).Select(i => play.Shown("Name" + i)));
            Assert.Equal(new[] { "12", "12", "9", "7", "5" }, Enumerable.Range(0, 5).Select(i => play.Shown("Score" + i)));
        }

        [Fact]
        public void TheTutorialCellPanelOpensAgainAfterABackgroundClose()
        {
            Play play = new Play().Menu("PlayTut", "tut");
            // Cell 0 is opened, closed by clicking the background, then opened again after the
            // tutorial continues.
            play.Do("click OkButton", "click OkButton", "click OkButton", "drag Card -3", "click OkButton", "click OkButton",
                    "click GaolCell0", "wait 0.2", "click BackGround", "drag Card 3", "click OkButton", "click OkButton", "click GaolCell0");
            Assert.Equal("Samuel Yarham", play.Shown("CriminalNameOverview"));
            Assert.Equal("v", play.Shown("ArrowButton"));
        }
    }
}
