/*
 * Drives the game from one typed command at a time and prints what happens to the given writer.
 * Run splits a line and dispatches on its first word. Each command becomes pointer moves, input
 * field text, a resolution or seed change, or a number of engine frames. Any ArgumentException
 * from lookups or parsing becomes an "error:" line. Frames is the only place the game advances,
 * and it prints "scene N" whenever the active build index changes. The constructor must run first:
 * it clears Engine, registers the scenes and loads scene 0.
 */
using System;
using System.Globalization;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Runs the game from typed commands: type, click, drag, point, wait, screen, seed, show, quit.
    /// </summary>
    public class Game
    {
        /// <summary>
        /// Number of frames Drag takes to move the pointer from the object to the target, one equal
        /// step a frame.
        /// </summary>
        const int DragSteps = 10;
        /// <summary>
        /// Frames Drag waits with the button still held at the target, and again after letting go.
        /// </summary>
        const int HoldFrames = 15;

        readonly TextWriter output;
        /// <summary>
        /// Build index last printed; Frames compares against it so each scene change prints once.
        /// </summary>
        int reportedScene;

        /// <summary>
        /// Set by the quit command or by Application.quitting; once true, Frames stops advancing
        /// and Program stops reading input.
        /// </summary>
        public bool Quit { get; private set; }

        public Game(TextWriter output)
        {
            this.output = output;
            Engine.Reset();
            Scenes.Register();
            // Subscribed after Engine.Reset, because Reset clears SoundPlayed.
            Engine.SoundPlayed += clip => output.WriteLine("sound: " + clip.name);
            Application.quitting += () => Quit = true;
            // Load builds and wakes scene 0 at once, without running a frame, so reportedScene is
            // set here by hand.
            Engine.Load(0);
            reportedScene = 0;
            output.WriteLine("scene 0");
        }

        public void Run(string line)
        {
            // At most three words: the command, the first argument, and the rest of the line kept
            // whole, so "type NameField ab cd" types "ab cd".
            string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return;
            // Only ArgumentException is caught; any other exception goes on to Program.
            try
            {
                switch (words[0])
                {
                    case "type": Type(Named(words, 1), words.Length > 2 ? words[2] : ""); break;
                    case "click": Click(Named(words, 1)); break;
                    case "drag": Drag(Named(words, 1), Number(words, 2)); break;
                    case "point": Point(Number(words, 1), Number(words, 2)); break;
                    // Seconds become frames at FrameSeconds (1/60): "wait 0.5" runs 30 frames, and
                    // "wait 0.01" gives 0.6, which rounds to 1.
                    case "wait": Frames((int)Math.Round(Number(words, 1) / Engine.FrameSeconds)); break;
                    // One frame follows, so scripts run once at the new size before the next
                    // command.
                    case "screen": Screen.SetResolution((int)Number(words, 1), (int)Number(words, 2), false); Frames(1); break;
                    case "seed": UnityEngine.Random.InitState((int)Number(words, 1)); break;
                    case "show": Show(); break;
                    case "quit": Quit = true; break;
                    default: output.WriteLine("error: unknown command " + words[0]); break;
                }
            }
            catch (ArgumentException e)
            {
                output.WriteLine("error: " + e.Message);
            }
        }

        /// <summary>
        /// The first active object of that name, else the first inactive one.
        /// </summary>
        public static GameObject Find(string name)
        {
            // GameObject.Find only returns active objects, so inactive ones such as AdminMenu are
            // searched in Engine.Objects, in creation order.
            GameObject found = GameObject.Find(name);
            if (found != null) return found;
            foreach (GameObject go in Engine.Objects)
                if (go.name == name) return go;
            return null;
        }

        static GameObject Named(string[] words, int index)
        {
            // A missing argument is looked up like any name, so both cases end in a "no object"
            // error.
            string name = index < words.Length ? words[index] : "";
            return Find(name) ?? throw new ArgumentException("no object " + name);
        }

        static float Number(string[] words, int index)
        {
            // For the last argument the words entry holds the rest of the line, so only its first
            // word is parsed: "screen 800 600 x" reads 600.
            string text = index < words.Length ? words[index].Split(' ')[0] : "";
            // Invariant culture, so "0.5" parses the same on every system locale.
            if (!float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
                throw new ArgumentException("not a number: " + text);
            return value;
        }

        void Type(GameObject target, string text)
        {
            InputField field = target.GetComponent<InputField>() ?? throw new ArgumentException(target.name + " has no input field");
            // The text is set directly, with no keystrokes; one frame then lets scripts see it.
            field.text = text;
            Frames(1);
        }

        /// <summary>
        /// Points at the object, then presses and releases the left button; the release clicks its
        /// Button. Two frames follow, so a scene that the click loads has started.
        /// </summary>
        void Click(GameObject target)
        {
            Vector3 at = ScreenPoint(target);
            // Hover first, so OnMouseOver reaches the object before the press; press and release
            // fall in separate frames so scripts polling Input see each.
            Engine.Pointer(at, false);
            Frames(1);
            Engine.Pointer(at, true);
            Frames(1);
            Engine.Pointer(at, false);
            Frames(1);
            EventSystem.Click(target);
            // Engine loads a requested scene at the end of a frame: the first frame loads it, and
            // the second runs the new scene's Start and Update.
            Frames(2);
        }

        /// <summary>
        /// Presses on the object, moves the pointer to world x over a few frames, holds it there, then
        /// lets go and lets the frames after settle.
        /// </summary>
        void Drag(GameObject target, float x)
        {
            Vector3 from = ScreenPoint(target);
            // Only x changes; the object's world y is kept, and the pointer stays at the starting
            // screen y throughout.
            Vector3 to = Camera.main.WorldToScreenPoint(new Vector3(x, target.transform.position.y));
            Engine.Pointer(from, false);
            Frames(1);
            Engine.Pointer(from, true);
            Frames(1);
            for (int step = 1; step <= DragSteps; step++)
            {
                // Even steps in screen x: from.x 400 and to.x 900 give 450 at step 1, 650 at step
                // 5 and 900 at step 10.
                Engine.Pointer(new Vector3(from.x + (to.x - from.x) * step / DragSteps, from.y), true);
                Frames(1);
            }
            Frames(HoldFrames);
            Engine.Pointer(new Vector3(to.x, from.y), false);
            Frames(HoldFrames);
        }

        void Point(float x, float y)
        {
            // The current button state is passed back, so a held button stays held while the
            // pointer moves.
            Engine.Pointer(new Vector3(x, y), Input.GetMouseButton(0));
            Frames(1);
        }

        static Vector3 ScreenPoint(GameObject target)
        {
            Camera camera = Camera.main;
            // Without a main camera, the pointer goes to the centre of the screen.
            if (camera == null) return new Vector3(Screen.width / 2f, Screen.height / 2f);
            Vector3 at = camera.WorldToScreenPoint(target.transform.position);
            // Depth is dropped, so the pointer gets a flat screen position.
            return new Vector3(at.x, at.y);
        }

        void Frames(int count)
        {
            // Stops once Quit is set, so a quitting scene runs no further frames.
            for (int i = 0; i < count && !Quit; i++)
            {
                Engine.Frame();
                int scene = SceneManager.GetActiveScene().buildIndex;
                if (scene != reportedScene)
                {
                    reportedScene = scene;
                    output.WriteLine("scene " + scene);
                }
            }
        }

        /// <summary>
        /// One line per thing an active object shows: text, sprite, fill, button or camera rect.
        /// </summary>
        void Show()
        {
            // Prints the active scene every time, whether or not it has changed since the last
            // report.
            output.WriteLine("scene " + SceneManager.GetActiveScene().buildIndex);
            foreach (GameObject go in Engine.Objects)
            {
                // Inactive objects are skipped; an active object can print several lines, always
                // in the order camera, sprite, TMP text, Text, fill, button.
                if (!go.activeInHierarchy) continue;
                if (go.GetComponent<Camera>() is Camera camera)
                    output.WriteLine($"{go.name}: rect {N(camera.rect.x)} {N(camera.rect.y)} {N(camera.rect.width)} {N(camera.rect.height)}");
                if (go.GetComponent<SpriteRenderer>() is SpriteRenderer renderer && renderer.enabled && renderer.sprite != null)
                    output.WriteLine($"{go.name}: [{renderer.sprite.name}]");
                if (go.GetComponent<TextMeshProUGUI>() is TextMeshProUGUI tmp && tmp.enabled && !string.IsNullOrEmpty(tmp.text))
                    output.WriteLine($"{go.name}: {tmp.text}");
                if (go.GetComponent<Text>() is Text text && text.enabled && !string.IsNullOrEmpty(text.text))
                    output.WriteLine($"{go.name}: {text.text}");
                if (go.GetComponent<Image>() is Image image)
                    output.WriteLine($"{go.name}: fill {N(image.fillAmount)}");
                if (go.GetComponent<Button>() is Button button)
                    output.WriteLine($"{go.name}: button {(button.interactable ? "on" : "off")}");
            }
        }

        /// <summary>
        /// At most three decimals, with trailing zeros dropped: 1 gives "1", 0.5 gives "0.5" and
        /// 0.12345 gives "0.123".
        /// </summary>
        static string N(float value) => value.ToString("0.###", CultureInfo.InvariantCulture);
    }
}
