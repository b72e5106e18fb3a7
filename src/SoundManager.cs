using Otter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PlushieUnicorn.Utilities
{
    /// <summary>
    /// Each instance builds nine Sound objects and registers them in the static dictionary.
    /// Playback is static and keyed by names like "_click".
    /// </summary>
    public class SoundManager
    {

        private Sound _bulletShot = new Sound(Assets.SFX_BULLETSHOT, false);
        private Sound _click = new Sound(Assets.SFX_CLICK, false);
        private Sound _coinDrop = new Sound(Assets.SFX_COINDROP, false);
        private Sound _hey = new Sound(Assets.SFX_HEYAAYY, false);
        private Sound _plushieDeath = new Sound(Assets.SFX_PLUSHIEDEATH, false);
        private Sound _plushieDuplicate = new Sound(Assets.SFX_PLUSHIEDUPLICATE, false);
        private Sound _plushieHurt = new Sound(Assets.SFX_PLUSHIEHURT, false);
        private Sound _plushieJump = new Sound(Assets.SFX_PLUSHIEJUMP, false);
        private Sound _plushies = new Sound(Assets.SFX_PLUSHIES, false);

       
        //Dictionary for caching sounds
        public static Dictionary<string, Sound> sounds = new Dictionary<string, Sound>();
        public static bool isSoundEnabled = true;
        private static Sound locatedSound;

        //Constructor
        public SoundManager()
        {
            LoadSounds();
        }

        /// <summary>
        /// Reads and writes the static flag, so every instance shares one setting.
        /// </summary>
        public bool SoundIsEnabled
        {
            get
            {
                return isSoundEnabled;
            }
            set
            {
                isSoundEnabled = value;
            }
        }
        // This function attempts to play an original sound effect and finding the corresponding duplicate and attempts to play it. If one is found to not be playing it plays that one.
        // Note: we may only have up to 20 duplicas of a given sound be played at anytime.
        public static void PlayRequestedSound(string sound, float volume = 1f)
        {

            // Iteration i tests the key carrying suffix i-1, with no suffix on i=1: "_click",
            // "_click1", "_click2", and so on. The first sound found idle is played. A key missing
            // from the dictionary leaves locatedSound null, and the next IsPlaying throws into the
            // catch, so nothing plays.
            try
            {
                // i runs from 1 to 19, so at most the base sound plus 18 suffixed keys are tested.
                // When sound is disabled, no break happens, and the loop ends having played
                // nothing.
                for (int i = 1; i < 20; i++)
                {
                    // If a sound with the passed in value is found, its get assigned to locateSound
                    SoundManager.sounds.TryGetValue(sound, out locatedSound);

                    //If the current locatedSound is playing, we will create a new instance of the sound and try to play it
                    if (locatedSound.IsPlaying)
                    {
                        // If this is the first itteration of the loop, the current sound is originally called with the string passed to the function
                        if (i != 1)
                        {
                            // If i is greater than 10, we'll now have to clip off 2 characters instead of just one
                            if ((i - 1).ToString().Length > 1)
                                sound = sound.Remove(sound.Length - 2);
                            else
                                sound = sound.Remove(sound.Length - 1);
                        }
                        // Add the current i iterritor to the sound and try to get it from the sound dictionary. 
                        sound += i.ToString();
                        SoundManager.sounds.TryGetValue(sound, out locatedSound);
                    }
                    else
                    {
                        // Volume of note: a total of 6 sounds may play at maximum volume, more than that and it will get progressively quieter. 
                        if (SoundManager.isSoundEnabled)
                        {
                            // Scales the caller's volume. For example, at 0.8 with "_click" and
                            // "_click1" busy, "_click2" plays at 0.8 x 0.3 = 0.24.
                            if (i == 1)
                                volume *= 1f;
                            else if (i == 2)
                                volume *= .5f;
                            else if (i == 3)
                                volume *= .3f;
                            else if (i == 4)
                                volume *= .1f;
                            else if (i == 5)
                                volume *= .05f;
                            else if (i == 6)
                                volume *= .04f;
                            else if (i >= 7)
                                volume *= .03f;
                            locatedSound.Volume = volume;
                            locatedSound.Play();
                            // Dont play the other sounds, even if the loop still has more to run. 
                            break;
                        }

                    }

                }
            }
            catch
            {
                Console.WriteLine("playing the sound Failed");
            }
        }

        //Method for adding copied instance of this sound to dictionary
        public void LoadSounds()
        {
            // Dictionary.Add throws on an existing key, so this may run only once per process.
            sounds.Add("_bulletShot", _bulletShot);
            sounds.Add("_click", _click);
            sounds.Add("_coinDrop", _coinDrop);
            sounds.Add("_hey", _hey);
            sounds.Add("_plushieDeath", _plushieDeath);
            sounds.Add("_plushieDuplicate", _plushieDuplicate);
            sounds.Add("_plushieHurt", _plushieHurt);
            sounds.Add("_plushieJump", _plushieJump);
            sounds.Add("_plushies", _plushies);
        }

    }
}
