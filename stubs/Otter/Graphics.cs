// Stand-in for Otter's graphics: nothing is drawn; files must exist, and Spritemap animations really advance.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Otter
{
    public class Graphic
    {
        public Color Color { get; set; } = Color.White;
        public float Scale { get; set; } = 1;

        internal Graphic(string path)
        {
            if (path != null && !File.Exists(path)) throw new FileNotFoundException("Cannot load " + path, path);
        }

        internal virtual string PlayingAnimation => null;

        /// <summary>
        /// Otter's CenterOrigin moves the origin to the middle of the graphic, but this stub's body
        /// is empty, so no origin is stored.
        /// </summary>
        public void CenterOrigin() { }

        public virtual void Update() { }
    }

    public class Image : Graphic
    {
        public Image(string path) : base(path) { }

        /// <summary>
        /// Otter's CreateCircle builds a circle image of the given radius, but this stub ignores
        /// the radius and keeps only the color.
        /// </summary>
        public static Image CreateCircle(int radius, Color color) => new Image(null) { Color = color };
    }

    public class Spritemap<T> : Graphic
    {
        readonly Dictionary<T, (int[] Frames, float[] Delays)> _animations = new Dictionary<T, (int[], float[])>();
        bool _playing;
        float _timer;

        public T CurrentAnim { get; private set; }
        public int CurrentFrameIndex { get; private set; }

        /// <summary>
        /// Otter uses the frame width and height to cut the sheet into frames, but this stub
        /// ignores both.
        /// </summary>
        public Spritemap(string path, int frameWidth, int frameHeight) : base(path) { }

        public void Add(T name, int[] frames, params float[] delays) =>
            _animations[name] = (frames, delays == null || delays.Length == 0 ? new float[] { 1 } : delays);

        public void Play(T name, bool forceReset = true)
        {
            if (!forceReset && _playing && Equals(CurrentAnim, name)) return;
            CurrentAnim = name;
            CurrentFrameIndex = 0;
            _timer = 0;
            _playing = _animations.ContainsKey(name);
        }

        public void Clear()
        {
            _animations.Clear();
            _playing = false;
        }

        internal override string PlayingAnimation => _playing ? CurrentAnim.ToString() : null;

        // Each frame of the animation shows for its delay (the delays cycle over the frames), then the next; it loops.
        public override void Update()
        {
            if (!_playing) return;
            var (frames, delays) = _animations[CurrentAnim];
            if (++_timer < delays[CurrentFrameIndex % delays.Length]) return;
            _timer = 0;
            CurrentFrameIndex = (CurrentFrameIndex + 1) % frames.Length;
        }
    }

    // Nothing is drawn, so a tilemap keeps no tiles.
    public class Tilemap : Graphic
    {
        public string DefaultLayerName { get; set; }

        public Tilemap(string path, int width, int height, int tileWidth, int tileHeight) : base(path) { }

        public void AddLayer(string name, int depth) { }

        public void SetTile(int x, int y, int tile, string layer) { }
    }

    public class Color
    {
        static readonly Random Random_ = new Random();
        public float R, G, B, A = 1;

        public Color(float r, float g, float b)
        {
            R = r;
            G = g;
            B = b;
        }

        public Color(Color color) : this(color.R, color.G, color.B) => A = color.A;

        public static Color Magenta => new Color(1, 0, 1);
        public static Color White => new Color(1, 1, 1);
        public static Color Blue => new Color(0, 0, 1);
        public static Color Cyan => new Color(0, 1, 1);
        public static Color Red => new Color(1, 0, 0);
        public static Color Green => new Color(0, 1, 0);
        public static Color Random => new Color(Random_.NextSingle(), Random_.NextSingle(), Random_.NextSingle());

        public static Color Mix(params Color[] colors) =>
            new Color(colors.Average(c => c.R), colors.Average(c => c.G), colors.Average(c => c.B));
    }
}
