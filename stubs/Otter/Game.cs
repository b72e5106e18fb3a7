// Stand-in for Otter's Game, sessions and input: no window; keys come as lines on standard input,
// and the top scene's changes and snapshots are printed on standard output.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Otter
{
    public enum Key
    {
        A, D, E, J, M, R, S, W, Space, Return, Up, Down, Left, Right, Num0
    }

    /// <summary>
    /// No window exists in this stub: the constructor's title and size and SetWindow are ignored,
    /// and Start reads key lines from standard input and returns when they run out. Otter's Start
    /// instead opens a window and runs until it closes.
    /// </summary>
    public class Game
    {
        internal static HashSet<Key> HeldKeys = new HashSet<Key>(), LastHeldKeys = new HashSet<Key>();

        readonly List<Scene> _scenes = new List<Scene>();
        readonly List<Action> _sceneChanges = new List<Action>();
        bool _started, _inFrame;

        public bool MouseVisible { get; set; }
        public int WindowX { get; set; }
        public int WindowY { get; set; }
        public Scene FirstScene { get; set; }
        public Scene Scene => _scenes.LastOrDefault();
        public IEnumerable<Scene> Scenes => _scenes;

        public Game(string title, int width, int height) { }

        public void SetWindow(int width, int height) { }

        public Session AddSession(string name) => new Session();

        public T GetScene<T>() where T : Scene => _scenes.OfType<T>().FirstOrDefault();

        public void AddScene(Scene scene) => ChangeScenes(() => _scenes.Add(scene));

        public void RemoveScene() => ChangeScenes(() => { if (_scenes.Count > 0) _scenes.RemoveAt(_scenes.Count - 1); });

        void ChangeScenes(Action change)
        {
            Scene top = Scene;
            if (_inFrame)
            {
                _sceneChanges.Add(change);
                return;
            }
            change();
            if (Scene != top && Scene != null) Console.WriteLine("scene " + Scene.GetType().Name);
        }

        // Runs the game on the key lines of standard input until it ends, as if the window closed.
        public void Start()
        {
            if (!_started)
            {
                _started = true;
                if (FirstScene != null) AddScene(FirstScene);
            }
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 1 && words[0] == "?")
                {
                    PrintSnapshot();
                    continue;
                }
                var keys = new HashSet<Key>();
                int frames = 1;
                string unknown = null;
                for (int i = 0; i < words.Length; i++)
                {
                    if (i == words.Length - 1 && int.TryParse(words[i], out int n)) frames = n;
                    else if (!words[i].All(char.IsLetterOrDigit) || words[i].All(char.IsDigit)
                        || !Enum.TryParse(words[i], true, out Key key)) unknown = words[i];
                    else keys.Add(key);
                }
                if (unknown != null)
                {
                    Console.Error.WriteLine("unknown key: " + unknown);
                    continue;
                }
                for (int f = 0; f < frames; f++) RunFrame(keys);
            }
        }

        void RunFrame(HashSet<Key> keys)
        {
            LastHeldKeys = HeldKeys;
            HeldKeys = keys;
            Scene scene = Scene;
            if (scene == null) return;
            Scene top = scene;
            _inFrame = scene.Updating = true;
            foreach (Entity e in scene.Entities.ToList())
            {
                e.Update();
                foreach (Graphic g in e.Graphics) g.Update();
                foreach (Component c in e.Components) c.Update();
            }
            scene.Update();
            _inFrame = scene.Updating = false;
            scene.UpdateLists();
            foreach (Action change in _sceneChanges) change();
            _sceneChanges.Clear();
            if (Scene != top && Scene != null) Console.WriteLine("scene " + Scene.GetType().Name);
        }

        void PrintSnapshot()
        {
            if (Scene == null) return;
            Console.WriteLine("scene " + Scene.GetType().Name);
            foreach (Entity e in Scene.Entities)
            {
                string anim = e.Graphic?.PlayingAnimation;
                Console.WriteLine(e.GetType().Name + " " + e.X.ToString("0.##", CultureInfo.InvariantCulture) + ","
                    + e.Y.ToString("0.##", CultureInfo.InvariantCulture) + (anim == null ? "" : " " + anim));
            }
        }
    }

    public class Session
    {
        public Controller Controller { get; } = new Controller();
    }

    public class Controller
    {
        readonly Dictionary<string, Button> _buttons = new Dictionary<string, Button>();

        public void AddButton(string name) => _buttons[name] = new Button();

        public Button Button(string name) => _buttons[name];
    }

    public class Button
    {
        readonly List<Key> _keys = new List<Key>();

        public void AddKey(Key key) => _keys.Add(key);

        public bool Down => _keys.Any(Game.HeldKeys.Contains);
        public bool Pressed => Down && !_keys.Any(Game.LastHeldKeys.Contains);
        public bool Released => !Down && _keys.Any(Game.LastHeldKeys.Contains);
    }
}
