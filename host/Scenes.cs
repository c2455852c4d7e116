/*
 * Registers one builder per build index with Engine. Each builder creates its scene's GameObjects
 * directly, adds the game's components, and fills their fields and button listeners before Engine
 * wakes them. The builders share small helpers: Obj creates and places objects, Kept marks ones
 * that survive loads, Label, Button and Field add UI, and Set writes fields by reflection. Stage,
 * Card, Cell and Overview build the parts the tutorial and the round have in common. Creation
 * order matters, because Engine wakes components in creation order after a builder returns, and
 * Game.Find falls back to the first object of a name.
 */
using System.Reflection;
using BriraTro.Scoreboards;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Builds each scene's objects in code, by build index: the names, components, tags, positions,
    /// colliders, Inspector fields and button listeners that the scripts in src/ look for.
    /// World units: the camera sees x -8..8 and y -5..5; nearer objects have a smaller z.
    /// </summary>
    public static class Scenes
    {
        /// <summary>
        /// Shown on an InfoCard label in both the tutorial and the round.
        /// </summary>
        const string InfoText = "Sentences: Theft 2, Body Snatching 4, Piracy 6, Murder 8, Witchery 10";

        public static void Register()
        {
            // Game loads index 0 first; the other scenes are built only when the game asks for
            // their index.
            Engine.AddScene(0, Menu);
            Engine.AddScene(1, ScoreBoard);
            Engine.AddScene(2, Tutorial);
            Engine.AddScene(3, TutorialOver);
            Engine.AddScene(4, Round);
        }

        static void Menu()
        {
            MainCamera();
            Obj("BoolHolder").AddComponent<BoolHolderMenu>();
            // Tagged and given DontDestroy, so the object survives scene loads; Engine keeps the
            // root object of anything marked this way.
            Kept("PassName", "PassName").AddComponent<NamePasser>();
            Kept("ClearScores", "ClearScores").AddComponent<ClearScores>();

            MainMenu menu = Obj("MainMenu").AddComponent<MainMenu>();
            // The three menu buttons stack at y 2, 1 and 0, so each has its own screen point for
            // clicks.
            Button(Obj("PlayTut", 0, 2), menu.PlayTut);
            Button(Obj("NoTut", 0, 1), menu.NoTut);
            Button(Obj("ScoreBoard", 0, 0), menu.ScoreBoard);

            Label("BadName", "NAME NOT ALLOWED").gameObject.AddComponent<TextFadeOut>();
            // The name field takes at most three characters.
            InputField nameField = Field("NameField", null, 3);
            // Built with no listener; its reference is handed to CheckName, along with the field.
            Button nameButton = Button(Obj("NameButton", 3, -1), null);
            CheckName checkName = nameButton.gameObject.AddComponent<CheckName>();
            checkName.PasswordField = nameField;
            checkName.passwordButton = nameButton;
            // userInput is the field's Text child, which Field creates, not the field itself.
            checkName.userInput = nameField.textComponent;

            GameObject passwordScreen = Obj("PasswordScreen");
            // A character limit of 0 means no limit on an InputField.
            InputField passwordField = Field("PasswordField", passwordScreen, 0);
            passwordField.gameObject.AddComponent<OnDisableText>();
            GameObject adminObject = Obj("AdminMenu");
            CheckPassword checkPassword = passwordScreen.AddComponent<CheckPassword>();
            checkPassword.PasswordField = passwordField;
            checkPassword.AdminMenu = adminObject;
            checkPassword.PasswordScreen = passwordScreen;
            checkPassword.passwordButton = Button(Obj("PasswordButton", 3, -3, 0, passwordScreen), null);
            checkPassword.userInput = passwordField.textComponent;

            AdminMenu admin = adminObject.AddComponent<AdminMenu>();
            Button(Obj("ExitGame", -3, -3, 0, adminObject), admin.ExitGame);
            Button(Obj("ClearScoreBoard", 0, -3, 0, adminObject), admin.ClearScoreBoard);
            // Deactivated only after AdminMenu and its buttons are added. Engine wakes only active
            // components after a build, so AdminMenu's Awake waits until something activates the
            // object.
            adminObject.SetActive(false);
        }

        static void ScoreBoard()
        {
            MainCamera();
            GameObject system = Obj("SystemScoreboard");
            // Five rows, which matches Scoreboard's default cap of five entries; the rows sit at y
            // 3 down to -1.
            ScoreboardEntryUI[] rows = new ScoreboardEntryUI[5];
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i] = Obj("Entry" + i, 0, 3 - i, 0, system).AddComponent<ScoreboardEntryUI>();
                // Set writes the label into the row by field name, whether that field is public or
                // private.
                Set(rows[i], "entryNameText", Label("Name" + i, null, rows[i].gameObject));
                Set(rows[i], "entryScoreText", Label("Score" + i, null, rows[i].gameObject));
            }
            // Rows are assigned during the build, before Scoreboard's Start reads them on the
            // first frame.
            Set(system.AddComponent<Scoreboard>(), "entryRows", rows);

            // BackToMenu calls ScoreBoardUI.MainMenu, while the object named MainMenu calls
            // GameOverFunctions.MainMenu.
            Button(Obj("BackToMenu", -4, -4), Obj("ScoreBoardUI").AddComponent<ScoreBoardUI>().MainMenu);
            GameOverFunctions gameOver = Obj("GameOverFunctions").AddComponent<GameOverFunctions>();
            Button(Obj("PlayAgain", 0, -4), gameOver.PlayAgain);
            Button(Obj("MainMenu", 4, -4), gameOver.MainMenu);
        }

        /// <summary>
        /// InfoButton_Tutorial hides the first active InfoCard in its Awake, so its own card and button
        /// come before the instruction box; CellBreifBox_Tutorial wakes before EventState_Tutorial,
        /// which locks it.
        /// </summary>
        static void Tutorial()
        {
            Stage();

            // This label is created before the instruction box at the end of the builder, which is
            // also named InfoCard.
            Label("InfoCard", InfoText, null, 4, 1);
            GameObject infoButton = Obj("InfoButton", 7, -3);
            Button(infoButton, infoButton.AddComponent<InfoButton_Tutorial>().DisplayInfo);

            Card().AddComponent<FillCard_Tutorial>();
            // The tutorial has a single cell at x -6, named GaolCell0, carrying the tutorial cell
            // script.
            Cell(0, -6).AddComponent<GaolCell_Tutorial>();
            // The door sits over the cell at x -6, slightly nearer the camera at z -0.5.
            Obj("SlidingDoor1_0", -6, 3.5f, -0.5f).AddComponent<DoorSlidingController_Tutorial>();

            // Execute and Release come back without listeners; they are wired further down, once
            // CellBreifBox_Tutorial exists.
            GameObject overview = Overview(out Button execute, out Button release);
            // Parented to the overview, so it is shown and hidden with it.
            Label("ArrowButton", "v", overview, -2, -2);
            Label("ArrowLeft", "<-", null, -3, 0);
            Label("ArrowRight", "->", null, 3, 0);
            Label("ArrowCell", "^", null, -6, 2);
            Label("ArrowThreat", "^", null, 0, -4);

            GameObject canvas = Obj("Canvas");
            Label("Days", null, canvas, -7, 4.5f);
            Label("Alert", "THE CELLS ARE FULL", canvas).gameObject.AddComponent<TextFadeOut>();
            GameObject bar = Obj("Progress Bar", 0, -4.5f, 0, canvas);
            // max is set during the build, before ProgressBar_Tutorial's Awake and Start.
            bar.AddComponent<ProgressBar_Tutorial>().max = 100;
            Obj("Mask", 0, -4.5f, 0, bar).AddComponent<Image>();

            GameObject manager = Obj("GameManager");
            CellBreifBox_Tutorial cbb = manager.AddComponent<CellBreifBox_Tutorial>();
            EventState_Tutorial events = manager.AddComponent<EventState_Tutorial>();
            manager.AddComponent<GameLogic_Tutorial>();
            manager.AddComponent<CriminalStore_Tutorial>();
            manager.AddComponent<GaolManager_Tutorial>();
            // Added after all five manager components, since the listeners need the
            // CellBreifBox_Tutorial instance.
            execute.onClick.AddListener(cbb.ExecuteButton);
            release.onClick.AddListener(cbb.ReleaseButton);

            // A second object named InfoCard; Game.Find returns the first active one.
            GameObject instructions = Obj("InfoCard", 5, 1);
            string[] pages =
            {
                "Each accused arrives on a card.",
                "A wax seal marks a prisoner who may be executed.",
                "Drag Samuel left to jail him.",
                "Samuel stays in his cell until his release day.",
                "Drag Phyllis right to free her.",
                "Freeing raises the threat; at 100 the round ends.",
                "Click Samuel's cell and execute him.",
                "The tutorial is over.",
            };
            // Desc1 to Desc8 all share the box's position, one per page.
            for (int i = 0; i < pages.Length; i++) Label("Desc" + (i + 1), pages[i], instructions, 5, 1);
            // OK calls EventState_Tutorial.ButtonClick.
            Button(Obj("OkButton", 5, -3, 0, instructions), events.ButtonClick);
        }

        static void TutorialOver()
        {
            MainCamera();
            GameObject next = Obj("TutOverLoad");
            // The whole object is the button, so clicking TutOverLoad calls Clicked.
            Button(next, next.AddComponent<TutOverLoad>().Clicked);
        }

        static void Round()
        {
            AudioScript audio = Stage();

            Card().AddComponent<FillCard>();
            // Five cells at x = -6 + 3i, which gives -6, -3, 0, 3 and 6 for GaolCell0 to
            // GaolCell4.
            for (int i = 0; i < 5; i++) Cell(i, -6 + 3 * i);

            GameObject overview = Overview(out Button execute, out Button release);
            // Sits inside the overview at z -1, level with its sprites.
            GameObject back = Obj("BackButton", 3, 1, -1, overview);
            Button(back, back.AddComponent<BackButtonOverview>().BackButton);

            // The round's InfoCard sits at x 5; the tutorial's sits at x 4.
            Label("InfoCard", InfoText, null, 5, 1);
            Label("ArrowButton", "v", null, 7, -2);
            GameObject infoButton = Obj("InfoButton", 7, -3);
            Button(infoButton, infoButton.AddComponent<InfoButton>().DisplayInfo);

            GameObject canvas = Obj("Canvas");
            Label("Days", null, canvas, -7, 4.5f);
            Label("Executes", null, canvas, 7, 4.5f);
            Label("Alert", "THE CELLS ARE FULL", canvas).gameObject.AddComponent<TextFadeOut>();
            Label("Alert2", "EXECUTE GAINED", canvas).gameObject.AddComponent<TextFadeOut>();
            GameObject bar = Obj("Progress Bar", 0, -4.5f, 0, canvas);
            bar.AddComponent<ProgressBar>();
            Obj("Mask", 0, -4.5f, 0, bar).AddComponent<Image>();
            // BarText is a child of the bar, so it follows the bar's activity.
            Label("BarText", null, bar);

            GameObject endStats = Obj("EndStatsObject");
            EndStats stats = endStats.AddComponent<EndStats>();
            Label("SortedAmount", null, endStats);
            Label("ExecutedAmount", null, endStats);
            Label("ReleasedAmount", null, endStats);
            Button(Obj("NextButton", 0, -3, 0, endStats), stats.NextButton);

            GameObject manager = Obj("GameManager");
            CellBreifBox cbb = manager.AddComponent<CellBreifBox>();
            // The round's CellBreifBox is given the Stage's AudioScript by hand; the tutorial's
            // box is not given one here.
            cbb.audioScript = audio;
            manager.AddComponent<CriminalGenerator>();
            manager.AddComponent<CriminalStore>();
            manager.AddComponent<GameLogic>();
            manager.AddComponent<GaolManager>();
            execute.onClick.AddListener(cbb.ExecuteButton);
            release.onClick.AddListener(cbb.ReleaseButton);
        }

        static void MainCamera()
        {
            // At z -10 the camera is in front of everything else, which is at z 10 or nearer to 0.
            GameObject camera = Obj("Main Camera", 0, 0, -10);
            // The tag lets Camera.main find this camera; Game.ScreenPoint and Engine's mouse
            // raycast both go through Camera.main.
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            camera.AddComponent<CameraResolution>();
        }

        /// <summary>
        /// What the tutorial and the round share: the camera, the background, the sounds, the score
        /// passer and the music.
        /// </summary>
        static AudioScript Stage()
        {
            MainCamera();

            // Far behind everything else, so anything in front of it takes the click; its own
            // position is a spot where nothing else stands.
            GameObject background = Obj("BackGround", -6.5f, -3, 10);
            background.tag = "BackGround";
            // A 40-by-40 collider covers the whole view of 16 by 10 units, so any ray that misses
            // nearer colliders hits the background.
            background.AddComponent<BoxCollider>().size = new Vector3(40, 40, 1);

            GameObject audioObject = Obj("AudioObject");
            AudioScript audio = audioObject.AddComponent<AudioScript>();
            // Each of the four clips gets its own AudioSource on the same object.
            audio.DoorLockSource = audioObject.AddComponent<AudioSource>();
            audio.FreedomSource = audioObject.AddComponent<AudioSource>();
            audio.ExecuteSource = audioObject.AddComponent<AudioSource>();
            audio.ReleaseSource = audioObject.AddComponent<AudioSource>();
            // The clips carry only a name, which Game prints when one is played, as "sound:
            // DoorLock".
            audio.DoorLockClip = new AudioClip { name = "DoorLock" };
            audio.FreedomClip = new AudioClip { name = "Freedom" };
            audio.ExecuteClip = new AudioClip { name = "Execute" };
            audio.ReleaseClip = new AudioClip { name = "Release" };

            // The object is named DontDestroyOnLoad and tagged DontDestroy.
            Kept("DontDestroyOnLoad", "DontDestroy").AddComponent<ScorePasser>();
            GameObject music = Obj("MusicObject");
            music.tag = "MusicObject";
            music.AddComponent<MusicObject>();
            return audio;
        }

        static GameObject Card()
        {
            GameObject card = Obj("Card");
            card.AddComponent<SpriteRenderer>();
            // A 3-by-4 collider is what the mouse raycast hits when the pointer is over the card.
            card.AddComponent<BoxCollider>().size = new Vector3(3, 4, 1);
            card.AddComponent<CardLogic>();
            foreach (string part in new[] { "CrimeSprite", "WaxStamp", "SentenceSprite", "HeadSprite", "HairSprite", "FacialHairSprite" })
                Obj(part, 0, 0, 0, card).AddComponent<SpriteRenderer>();
            Label("CriminalName", null, card);
            Label("CriminalDesc", null, card);
            return card;
        }

        static GameObject Cell(int index, float x)
        {
            GameObject cell = Obj("GaolCell" + index, x, 3.5f);
            // A 2-by-2 collider makes each cell a mouse target.
            cell.AddComponent<BoxCollider>().size = new Vector3(2, 2, 1);
            foreach (string part in new[] { "Head", "Number", "Hair", "FacialHair", "Stamp" })
                Obj(part + index, x, 3.5f, 0, cell).AddComponent<SpriteRenderer>();
            return cell;
        }

        /// <summary>
        /// The cell overview: a panel in front of the cells and card that takes the clicks on it.
        /// </summary>
        static GameObject Overview(out Button execute, out Button release)
        {
            // At z -1 the overview is nearer than the cards and cells at z 0, so where they
            // overlap its 8-by-5 collider takes the raycast.
            GameObject overview = Obj("CellOverview", 0, -1, -1);
            overview.tag = "CellOverview";
            overview.AddComponent<BoxCollider>().size = new Vector3(8, 5, 1);
            foreach (string part in new[] { "HeadSprite", "HairSprite", "FacialHairSprite", "NumberSprite", "CrimeSprite", "StampSprite" })
                Obj(part + "Overview", 0, 0, -1, overview).AddComponent<SpriteRenderer>();
            foreach (string part in new[] { "CrimeDescOverview", "CriminalNameOverview", "ThreatMinus", "ThreatPlus" })
                Label(part, null, overview, 0, 0);
            execute = Button(Obj("ExecuteButton", -2, -3, 0, overview), null);
            release = Button(Obj("ReleaseButton", 2, -3, 0, overview), null);
            return overview;
        }

        static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
        {
            GameObject go = new GameObject(name);
            if (parent != null) go.transform.parent = parent.transform;
            // The position is set after parenting and is a world position, so the given x, y and z
            // hold whatever the parent is.
            go.transform.position = new Vector3(x, y, z);
            return go;
        }

        /// <summary>
        /// An object kept across scene loads by its DontDestroy component.
        /// </summary>
        static GameObject Kept(string name, string tag)
        {
            // No parent, so this object is its own root, which is what Engine keeps across loads.
            GameObject go = Obj(name);
            go.tag = tag;
            go.AddComponent<DontDestroy>();
            return go;
        }

        static TextMeshProUGUI Label(string name, string text, GameObject parent = null, float x = 0, float y = 0)
        {
            TextMeshProUGUI label = Obj(name, x, y, 0, parent).AddComponent<TextMeshProUGUI>();
            // A null text leaves the label empty, and Show prints nothing for it.
            label.text = text;
            return label;
        }

        static Button Button(GameObject on, UnityAction onClick)
        {
            Button button = on.AddComponent<Button>();
            // A null action adds no listener, for buttons whose scripts are wired by hand.
            if (onClick != null) button.onClick.AddListener(onClick);
            return button;
        }

        static InputField Field(string name, GameObject parent, int characterLimit)
        {
            GameObject go = Obj(name, 0, -1, 0, parent);
            InputField field = go.AddComponent<InputField>();
            field.characterLimit = characterLimit;
            // The text child is named by replacing Field with Text, so NameField gets NameText and
            // PasswordField gets PasswordText.
            field.textComponent = Obj(name.Replace("Field", "Text"), 0, -1, 0, go).AddComponent<Text>();
            return field;
        }

        /// <summary>
        /// Sets an Inspector field, private ones included.
        /// </summary>
        static void Set(object target, string field, object value)
        {
            // Only instance fields are searched, public and non-public.
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }
    }
}
