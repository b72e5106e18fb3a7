/*
 * Collects the relative file paths for sprites, UI images, room maps, tile images and sound
 * effects as compile-time string constants, so each path is written in one place and other code
 * refers to it by name.
 */
namespace PlushieUnicorn
{
    /// <summary>
    /// Holds only const fields, which the compiler inlines at every use, so code reads these paths
    /// straight from the type and never needs an instance.
    /// </summary>
    class Assets
    {
        /// <summary>
        /// These paths are relative, so they resolve against the process's working directory, and
        /// the assets folder has to sit under the directory the game is launched from.
        /// </summary>
        public const string PLAYER = "assets/gfx/entities/player.png";
        public const string PLAYER2 = "assets/gfx/entities/player2.png";
        public const string TITLESCREEN = "assets/gfx/ui/TitleScreen.png";
        public const string LOSESCREEN = "assets/gfx/ui/LoseScreen.png";
        public const string STUCKMETER = "assets/gfx/ui/StuckMeter.png";
        public const string NUMBERS = "assets/gfx/ui/WhiteLettersAndNumbers.png";
        public const string SHADOWMASK = "assets/gfx/maps/Shadowmask.png";
        public const string PUNICORN = "assets/gfx/entities/punicorn.png";
        /// <summary>
        /// The .tmx room maps, one per room, whose names line up with the per-room counters and
        /// flags kept in Global.
        /// </summary>
        public const string TILEDROOM = "assets/gfx/maps/TiledRoom.tmx";
        public const string SITTINGROOM = "assets/gfx/maps/SittingRoom.tmx";
        public const string RIGHTHALLOFGYMDOWN = "assets/gfx/maps/RightHallOfGymDown.tmx";
        public const string RIGHTHALLOFGYM = "assets/gfx/maps/RightHallOfGym.tmx";
        public const string NORTHHALLRIGHT = "assets/gfx/maps/HallNorthOfGymRight.tmx";
        public const string HALLNORTHOFGYM = "assets/gfx/maps/HallNorthOfGym.tmx";
        public const string STAIRS = "assets/gfx/maps/StairsRoom.tmx";
        public const string GYM = "assets/gfx/maps/gym.tmx";
        public const string ENTRY = "assets/gfx/maps/Entry.tmx";
        public const string LIVINGROOM = "assets/gfx/maps/LivingRoom.tmx";
        public const string BILLYARDROOM = "assets/gfx/maps/BillyardRoom.tmx";
        public const string TILES = "assets/gfx/maps/tiles.png";
        public const string GYMFLOOR = "assets/gfx/maps/gymfloor.png";
        public const string AIRDROP = "assets/gfx/entities/Airdrop.png";
        public const string RADIO = "assets/gfx/entities/Radio.png";
        /// <summary>
        /// SoundManager's field initializers load these sound paths and store them in its
        /// dictionary under underscore keys such as "_bulletShot", not under these constant names.
        /// </summary>
        public const string SFX_BULLETSHOT = "assets/sfx/BulletShot.ogg";
        public const string SFX_CLICK = "assets/sfx/Click.ogg";
        public const string SFX_COINDROP = "assets/sfx/CoinDrop.ogg";
        public const string SFX_HEYAAYY = "assets/sfx/hehaayyyyyy.ogg";
        public const string SFX_PLUSHIEDEATH = "assets/sfx/PlushieDeath.ogg";
        public const string SFX_PLUSHIEDUPLICATE = "assets/sfx/PlushieDuplicate.ogg";
        public const string SFX_PLUSHIEHURT = "assets/sfx/PlushieHurt.ogg";
        public const string SFX_PLUSHIEJUMP = "assets/sfx/PlushieJump.ogg";
        public const string SFX_PLUSHIES = "assets/sfx/plushies.ogg";
    }
}
