using System;
using System.IO;
using Otter;
using PlushieUnicorn.Scenes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PlushieUnicorn.Tests
{
    // Starts the game once through Program.Main, then plays it with key lines on standard input, as a player would.
    static class Play
    {
        /// <summary>
        /// Tests share one game, its static globals and the console, which is why parallel test
        /// runs are disabled.
        /// </summary>
        public static readonly string StartOutput;

        static Play()
        {
            string folder = AppContext.BaseDirectory;
            // Walks up from the build folder to the one holding src/assets, since the game loads
            // assets by relative path; with none found, the root's parent is null and Path.Combine
            // throws.
            while (!Directory.Exists(Path.Combine(folder, "src", "assets")))
                folder = Path.GetDirectoryName(folder);
            Directory.SetCurrentDirectory(Path.Combine(folder, "src"));
            // Main runs on empty input, so Start returns at once and leaves Global.GAME for later
            // calls.
            StartOutput = Run(() => typeof(Global).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }), "");
        }

        static string Run(Action start, string input)
        {
            TextWriter output = new StringWriter(), oldOut = Console.Out;
            TextReader oldIn = Console.In;
            Console.SetOut(output);
            Console.SetIn(new StringReader(input));
            try { start(); }
            finally
            {
                Console.SetOut(oldOut);
                Console.SetIn(oldIn);
            }
            return output.ToString();
        }

        // Runs the key lines on the game and returns what it printed.
        public static string Keys(params string[] lines) => Run(() => Global.GAME.Start(), string.Join("\n", lines) + "\n");

        // Puts a scene on top, as the game switches its scenes.
        public static void Open(Scene scene)
        {
            Global.GAME.RemoveScene();
            Global.GAME.AddScene(scene);
        }

        // A new game in Entry from the title screen, with no infested room and no radio yet.
        public static void NewGame(bool twoPlayers = false)
        {
            Open(new TitleScreen());
            // Empty lines between the presses let Return and Space each count as a fresh press.
            Keys("", "Return", "", twoPlayers ? "Return" : "Space");
            Global.IsFirstSceneInGame = false;
        }

        // The airdrop collected, with a P-Unicorn left in another room so that the game is not won yet.
        public static void CollectAirdrop()
        {
            Global.IsAirdropCollected = true;
            Global.TiledRoomAmount = 1;
        }

        // Holds a key until the scene changes; Global.Player is then the next room's, at its spawn point.
        public static Scene Walk(string key)
        {
            Scene room = Global.GAME.Scene;
            // One frame per call, at most 400; a room that never changes is returned as it is, and
            // the caller's check fails.
            for (int frame = 0; frame < 400 && Global.GAME.Scene == room; frame++)
                Keys(key);
            return Global.GAME.Scene;
        }
    }
}
