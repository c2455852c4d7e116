/*
 * Runs the game end to end through a Play helper. Each test builds a Play, sometimes first carried
 * into a round by Round or Menu, and feeds it scripted steps: clicks, typing, drags, holds, waits
 * and screen sizes. It then checks the output lines Do returns, the text Shown gives for a named
 * object (null when that object is not shown), and fields read off components. A few tests go
 * below Play to Engine and Host to set the pointer and step single frames. Tests that need saved
 * scores write highscores.json into play.SaveFolder before the first step that reads it.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One test a job, each played from the main menu through the host.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void MainMenuStoresTheTutorialChoiceAndOpensTheScoreboard()
        {
            Play play = new Play();
            // The component is fetched once, before any click, so both asserts read the same
            // instance the menu buttons write to.
            BoolHolderMenu choice = play.Get<BoolHolderMenu>("BoolHolder");
            play.Do("click PlayTut");
            Assert.True(choice.playTut);
            play.Do("click NoTut");
            Assert.False(choice.playTut);
            // Do returns the output lines of its steps, and a "scene 1" line among them shows the
            // scoreboard button loading that scene.
            Assert.Contains("scene 1", play.Do("click ScoreBoard"));
        }

        [Fact]
        public void AGoodNameReachesTheRoundInUpperCase()
        {
            Play play = new Play().Round();
            Assert.Equal(4, play.Scene);
            // Private reads a non-public member of the component by name.
            Assert.Equal("ABC", Play.Private(play.Get<GameLogic>("GameManager"), "Name"));
            Assert.NotNull(play.Shown("CriminalName"));
            Assert.NotNull(play.Shown("CrimeSprite"));
        }

        [Fact]
        public void TheAdminPasswordOpensTheAdminMenu()
        {
            Play play = new Play();
            play.Do("type PasswordField admin", "click PasswordButton");
            // A wrong password shows neither the password text nor the admin button.
            Assert.Null(play.Shown("PasswordText"));
            Assert.Null(play.Shown("ExitGame"));

            play.Do("type PasswordField ADMIN_PASSWORD_PLACEHOLDER", "click PasswordButton");
            Assert.Equal("button on", play.Shown("ExitGame"));
            Assert.Null(play.Shown("PasswordButton"));
            // After the right password the field is emptied and the password button hidden, so the
            // password is not left on screen.
            Assert.Equal("", play.Get<UnityEngine.UI.InputField>("PasswordField").text);
        }

        [Fact]
        public void TheAdminMenuClearsTheScoreboardAndQuits()
        {
            Play play = new Play();
            File.WriteAllText(Path.Combine(play.SaveFolder, "highscores.json"),
                "{\"highscores\":[{\"entryName\":\"OLD\",\"entryScore\":9}]}");
            // The half-second wait gives the scene change time to land before the scene is
            // checked.
            play.Do("type PasswordField ADMIN_PASSWORD_PLACEHOLDER", "click PasswordButton", "click ClearScoreBoard", "wait 0.5");
            Assert.Equal(1, play.Scene);
            Assert.Null(play.Shown("Name0"));
            // A second Play on the same folder reopens the scoreboard and lists it with "show". No
            // line starting with Name0 means the clear reached the saved file, not only the
            // screen.
            Assert.Null(new Play(play.SaveFolder).Do("click ScoreBoard", "show").FirstOrDefault(l => l.StartsWith("Name0")));

            // A fresh Play is needed, since the first one has already left the admin menu.
            play = new Play();
            play.Do("type PasswordField ADMIN_PASSWORD_PLACEHOLDER", "click PasswordButton", "click ExitGame");
            Assert.True(play.Game.Quit);
        }

        [Fact]
        public void ARoundJailsLeftFreesRightAndDecidesNothingElse()
        {
            Play play = new Play().Round();
            // The sentence is read before the drag, because the drag brings on the next accused
            // with a sentence of its own.
            int sentence = play.Sentence;
            Assert.Contains("sound: DoorLock", play.Do("drag Card -3"));
            Assert.Equal(1, play.Days);
            Assert.Equal($"[Sprites/Numerals/{sentence}x10]", play.Shown("Number0"));
            Assert.Equal(0, play.Threat);

            sentence = play.Sentence;
            Assert.Contains("sound: Freedom", play.Do("drag Card 3"));
            Assert.Equal(2, play.Days);
            // Freeing adds five times the sentence to the threat: with 0 before and a sentence of
            // 6, the threat becomes 30.
            Assert.Equal(5 * sentence, play.Threat);

            // A drag of 0.5, a drag of 7.6, and a left drag made while the window is 1680 by 2100
            // all leave Days at 2. The last step puts the window back.
            play.Do("drag Card 0.5", "drag Card 7.6", "screen 1680 2100", "drag Card -3", "screen 1680 1050");
            Assert.Equal(2, play.Days);

            // Hold leaves the card held at -2 without letting go, so its tilt and fade can be read
            // mid-drag.
            play.Hold(-2);
            Transform card = Host.Game.Find("Card").transform;
            Assert.Equal(3f, card.eulerAngles.z, 3);
            Assert.Equal(0.4f, play.Get<SpriteRenderer>("Card").color.a, 3);
        }

        [Fact]
        public void TheCellOverviewShowsAPrisonerAndCloses()
        {
            Play play = new Play().Round();
            // The name is read before jailing, since the card then moves on to the next accused.
            string name = play.Shown("CriminalName");
            play.Do("drag Card -3", "click GaolCell0");
            Assert.Equal(name, play.Shown("CriminalNameOverview"));
            play.Do("click BackButton");
            Assert.Null(play.Shown("CriminalNameOverview"));
            play.Do("click GaolCell0");
            Assert.Equal(name, play.Shown("CriminalNameOverview"));
            play.Do("click GaolCell0");
            Assert.Null(play.Shown("CriminalNameOverview"));
            // After a short wait, a click on the background closes the overview just as the back
            // button does.
            play.Do("click GaolCell0", "wait 0.2", "click BackGround");
            Assert.Null(play.Shown("CriminalNameOverview"));

            // Cell 4 is still empty, so both buttons show as off and no overview opens.
            play.Do("click GaolCell4");
            Assert.Equal("button off", play.Shown("ExecuteButton"));
            Assert.Equal("button off", play.Shown("ReleaseButton"));
            Assert.Null(play.Shown("CriminalNameOverview"));
        }

        [Fact]
        public void TheInfoButtonTogglesTheInfoCardAndBlocksTheCard()
        {
            Play play = new Play().Round();
            Assert.Null(play.Shown("InfoCard"));
            play.Do("click InfoButton");
            Assert.NotNull(play.Shown("InfoCard"));
            Assert.Null(play.Shown("ArrowButton"));
            // While the info card is open a full drag decides nothing and Days stays 0.
            play.Do("drag Card -3");
            Assert.Equal(0, play.Days);
            play.Do("click InfoButton");
            Assert.Null(play.Shown("InfoCard"));
            play.Do("drag Card -3");
            Assert.Equal(1, play.Days);
        }

        [Fact]
        public void ThreatAtOneHundredEndsTheRound()
        {
            Play play = new Play().Round();
            int threat = 0;
            while (threat < 100)
            {
                // The expected threat is capped at 100. For example, with a threat of 80 and a
                // sentence of 5, the cap gives 100 and the loop ends.
                threat = System.Math.Min(100, play.Threat + 5 * play.Sentence);
                play.Do("drag Card 3");
                // The mask shows threat / 100 in invariant culture, for example a threat of 35
                // gives "fill 0.35". At 100 the round ends, so the fill is not checked there.
                if (threat < 100) Assert.Equal("fill " + (threat / 100f).ToString(System.Globalization.CultureInfo.InvariantCulture), play.Shown("Mask"));
            }
            Assert.NotNull(play.Shown("NextButton"));
            Assert.Null(play.Shown("Days"));
            // The sorted count shown at the end equals the days played.
            Assert.Equal(play.Get<GameLogic>("GameManager").days.ToString(), play.Shown("SortedAmount"));
            Assert.Equal("0", play.Shown("ExecutedAmount"));
            int days = play.Get<GameLogic>("GameManager").days;
            play.Do("drag Card 3");
            // Once the round is over, a further drag adds no day.
            Assert.Equal(days, play.Get<GameLogic>("GameManager").days);

            // A press on the card's edge does not pick the locked card up.
            Vector3 edge = Camera.main.WorldToScreenPoint(new Vector3(1.4f, 0));
            // One frame with the button up and then one with it down makes the press count as new,
            // so the card's edge gets a real press.
            Engine.Pointer(edge, false);
            Engine.Frame();
            Engine.Pointer(edge, true);
            Engine.Frame();
            Assert.Equal(0f, Host.Game.Find("Card").transform.position.x);
        }

        [Fact]
        public void NextAfterGameOverPutsTheScoreOnTheBoard()
        {
            Play play = new Play().Menu("NoTut", "zed");
            while (play.Shown("NextButton") == null) play.Do("drag Card 3");
            int days = play.Get<GameLogic>("GameManager").days;
            // After Next and a short wait the game is back in scene 1, where the score just made
            // tops the board with the name in upper case.
            play.Do("click NextButton", "wait 0.5");
            Assert.Equal(1, play.Scene);
            Assert.Equal("ZED", play.Shown("Name0"));
            Assert.Equal(days.ToString(), play.Shown("Score0"));
        }

        [Fact]
        public void TheScoreboardSceneShowsTheSavedEntriesAndChangesScene()
        {
            Play play = new Play();
            File.WriteAllText(Path.Combine(play.SaveFolder, "highscores.json"),
                "{\"highscores\":[{\"entryName\":\"TOP\",\"entryScore\":30},{\"entryName\":\"LOW\",\"entryScore\":4}]}");
            play.Do("click ScoreBoard");
            Assert.Equal("TOP", play.Shown("Name0"));
            Assert.Equal("4", play.Shown("Score1"));
            // The file holds two entries, so only rows 0 and 1 are shown, in file order.
            Assert.Null(play.Shown("Name2"));
            Assert.Contains("scene 0", play.Do("click BackToMenu"));
            Assert.Contains("scene 0", play.Do("click ScoreBoard", "click MainMenu"));
            // Play Again goes on to scene 1 rather than back to the menu.
            play.Do("click ScoreBoard", "click PlayAgain");
            Assert.Equal(1, play.Scene);
        }

        [Fact]
        public void AnIdleRoundReturnsToTheMenu()
        {
            Play play = new Play().Round();
            // The info click between the two waits counts as activity: 340 seconds pass with the
            // round still in scene 4, and 11 more idle seconds return it to the menu.
            play.Do("wait 170", "click InfoButton", "wait 170");
            Assert.Equal(4, play.Scene);
            Assert.Contains("scene 0", play.Do("wait 11"));
        }

        [Fact]
        public void TheTutorialPlaysThroughToTheRound()
        {
            Play play = new Play().Menu("PlayTut", "tut");
            Assert.Equal(2, play.Scene);
            Assert.Equal("Each accused arrives on a card.", play.Shown("Desc1"));
            play.Do("click OkButton", "click OkButton", "click OkButton");
            Assert.NotNull(play.Shown("ArrowLeft"));

            // In the tutorial a right drag on the first card is refused, so the same accused is
            // still on the card.
            play.Do("drag Card 3");
            Assert.Equal("Samuel Yarham", play.Shown("CriminalName"));
            Assert.Contains("sound: DoorLock", play.Do("drag Card -3"));
            Assert.Equal("[Sprites/Face/MaleHead]", play.Shown("Head0"));
            Assert.Equal("Phyllis Gurney", play.Shown("CriminalName"));
            Assert.Equal("1", play.Shown("Days"));
            Transform door = Host.Game.Find("SlidingDoor1_0").transform;
            float closed = door.position.x;
            // The cell door opens after the jailing: after 3 seconds it has moved right, and by 12
            // seconds it is shut again and a day has passed.
            play.Do("wait 3");
            Assert.True(door.position.x > closed);
            play.Do("wait 9");
            Assert.Equal(closed, door.position.x);
            Assert.Equal("2", play.Shown("Days"));

            // On this step the left drag is refused, so only the right drag that follows frees the
            // second accused.
            play.Do("click OkButton", "click OkButton", "drag Card -3");
            Assert.Equal("Phyllis Gurney", play.Shown("CriminalName"));
            play.Do("drag Card 3");
            Assert.Null(play.Shown("CriminalName"));
            // The mask fill of 0.2 stands for a threat of 20 out of 100.
            Assert.Equal("fill 0.2", play.Shown("Mask"));

            play.Do("click OkButton", "click OkButton", "click GaolCell0");
            Assert.Equal("Samuel Yarham", play.Shown("CriminalNameOverview"));
            // The overview shows the jailed prisoner's name and the 8x10 numeral sprite.
            Assert.Equal("[Sprites/Numerals/8x10]", play.Shown("NumberSpriteOverview"));
            play.Do("click ExecuteButton");
            // Executing empties cell 0, so its head is no longer shown.
            Assert.Null(play.Shown("Head0"));
            Assert.Equal("The tutorial is over.", play.Shown("Desc8"));

            // The last OK loads scene 3. TutOverLoad then leads, after a short wait, into the
            // round in scene 4 with the tutorial's name in upper case.
            Assert.Contains("scene 3", play.Do("click OkButton"));
            play.Do("click TutOverLoad", "wait 0.5");
            Assert.Equal(4, play.Scene);
            Assert.Equal("TUT", Play.Private(play.Get<GameLogic>("GameManager"), "Name"));
        }

        [Fact]
        public void ObjectsThatOutliveAScene_StayOneCopyEach()
        {
            Play play = new Play().Menu("PlayTut", "tut");
            // This replays the tutorial test's path without its checks, to reach the round from
            // the tutorial.
            play.Do("click OkButton", "click OkButton", "click OkButton", "drag Card -3", "click OkButton", "click OkButton",
                    "drag Card 3", "click OkButton", "click OkButton", "click GaolCell0", "click ExecuteButton", "click OkButton",
                    "click TutOverLoad", "wait 0.5");
            Assert.Equal(4, play.Scene);
            // Each tag is counted over all active objects, so a second copy left after a scene
            // load would make Single fail.
            Assert.Single(GameObject.FindGameObjectsWithTag("MusicObject"));
            Assert.Single(GameObject.FindGameObjectsWithTag("DontDestroy"));
            Assert.Empty(GameObject.FindGameObjectsWithTag("PassName"));
            Assert.Empty(GameObject.FindGameObjectsWithTag("ClearScores"));

            // 181 idle seconds send the round back to the menu, where the music object is gone and
            // the menu's own objects are back, one of each.
            play.Do("wait 181");
            Assert.Equal(0, play.Scene);
            Assert.Empty(GameObject.FindGameObjectsWithTag("MusicObject"));
            Assert.Single(GameObject.FindGameObjectsWithTag("ClearScores"));
            Assert.Single(GameObject.FindGameObjectsWithTag("PassName"));
        }

        [Fact]
        public void AnotherWindowShapeGetsBars()
        {
            Play play = new Play();
            play.Do("screen 1024 768");
            // Both rects fit a 16:10 view. 1024/768 is 1.333, and 1.333/1.6 gives a view 0.833
            // high with bars of 0.083 above and below. 1920/1080 is 1.778, and 1.6/1.778 gives a
            // view 0.9 wide with 0.05 on either side.
            Assert.Equal("rect 0 0.083 1 0.833", play.Shown("Main Camera"));
            play.Do("screen 1920 1080");
            Assert.Equal("rect 0.05 0 0.9 1", play.Shown("Main Camera"));
        }
    }
}
