// Stand-in for Otter's Sound: nothing is heard; each Play() prints "sound <path>" on standard output.
using System;
using System.IO;

namespace Otter
{
    public class Sound
    {
        readonly string _path;

        public float Volume { get; set; } = 1;
        public bool IsPlaying => false;

        public Sound(string path, bool loop = false)
        {
            if (!File.Exists(path)) throw new FileNotFoundException("Cannot load " + path, path);
            _path = path;
        }

        public void Play() => Console.WriteLine("sound " + _path);
    }
}
