using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Host;
using UnityEngine;
using UnityEngine.SceneManagement;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Plays the game through the host's commands, as a player would, with a save folder of its own.
    /// </summary>
    public class Play
    {
        readonly StringWriter output = new StringWriter();

        public Game Game { get; }
        public string SaveFolder { get; }

        public Play(string saveFolder = null)
        {
            SaveFolder = saveFolder ?? Directory.CreateTempSubdirectory("gaol").FullName;
            Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", SaveFolder);
            Game = new Game(output);
        }

        /// <summary>
        /// Runs the commands and returns the lines they printed.
        /// </summary>
        public string[] Do(params string[] commands)
        {
            output.GetStringBuilder().Clear();
            foreach (string command in commands) Game.Run(command);
            return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// What `show` prints for the object, or null when it shows nothing.
        /// </summary>
        public string Shown(string name) =>
            Do("show").FirstOrDefault(line => line.StartsWith(name + ": "))?.Substring(name.Length + 2);

        public int Scene => SceneManager.GetActiveScene().buildIndex;
        public int Days => int.Parse(Shown("Days"));
        public int Threat => int.Parse(Shown("BarText"));
        public int Sentence => int.Parse(Shown("SentenceSprite").Split('/', 'x')[2]);
        public bool Sealed => Shown("WaxStamp") != null;
        public bool CellsFull => Enumerable.Range(0, 5).All(i => Shown("Head" + i) != null);

        public T Get<T>(string name) => Game.Find(name).GetComponent<T>();

        public static object Private(object target, string field) =>
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

        public Play Menu(string tutorial, string name, int seed = 1)
        {
            Do($"seed {seed}", $"click {tutorial}", $"type NameField {name}", "click NameButton", "wait 0.2");
            return this;
        }

        public Play Round(int seed = 1) => Menu("NoTut", "abc", seed);

        /// <summary>
        /// Jails each card while a cell is free and frees it otherwise, until the given day.
        /// </summary>
        public Play PlayTo(int day)
        {
            while (Days < day) Do(CellsFull ? "drag Card 3" : "drag Card -3");
            return this;
        }

        /// <summary>
        /// Holds the card at world x = x mid-drag: the pointer pressed on the card and moved there.
        /// </summary>
        public void Hold(float x)
        {
            Camera camera = Camera.main;
            Engine.Pointer(camera.WorldToScreenPoint(new Vector3(0, 0)), false);
            Engine.Frame();
            Engine.Pointer(camera.WorldToScreenPoint(new Vector3(0, 0)), true);
            Engine.Frame();
            Engine.Pointer(camera.WorldToScreenPoint(new Vector3(x, 0)), true);
            Engine.Frame();
            Engine.Frame();
        }
    }
}
