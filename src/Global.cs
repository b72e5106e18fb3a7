/*
 * Holds the static state that outlives scene swaps (game, input sessions, player values, and
 * per-room infestation, radio and airdrop flags) and runs the infestation simulation. RunTracker
 * drives it: its first call picks a starting infested room and a radio room, it places one airdrop
 * after the radio turns on, and once every 51 calls it grows each infested, unloaded room's count,
 * lets rooms past a threshold spill into neighbours through the spill helpers, and checks for a
 * win. AddUniversalSceneElements and WriteWord put the shared HUD onto a given scene.
 */
using Otter;

class Global
{

    /// <summary>
    /// Main assigns this before the game starts, and RunTracker and ChangeScene dereference it, so
    /// calling either before that would throw.
    /// </summary>
    public static Game GAME = null;
    /// <summary>
    /// Both sessions are created in Main, which binds their named buttons.
    /// </summary>
    public static Session PlayerSession;
    public static Session Player2Session;

    // Gloabl Player Variables
    public static PlushieUnicorn.entities.Player Player = null;
    public static PlushieUnicorn.entities.Player2 Player2 = null;
    /// <summary>
    /// Being static, the player position, health and speed values survive ChangeScene replacing one
    /// room scene with another.
    /// </summary>
    public static float PlayerX = 0;
    public static float PlayerY = 0;
    public static int PlayerHealth = 10;
    public static Speed PlayerSpeed = new Speed(300);
    public static float Player2X = 0;
    public static float Player2Y = 0;
    public static int Player2Health = 10;
    public static Speed Player2Speed = new Speed(350);
    public static bool IsAirdropCollected = false;
    public static bool IsRadioOn = false;
    public static int PlayerStuckValue = 100;
    public static bool IsPlayerTwoActive = false;

    // Punicorn Movement Speed (lower the faster)
    public static float punicornSpeed = 0.50f;

    // Tracker for P-Unicorn spread and location
    public static bool IsFirstSceneInGame = true;
    /// <summary>
    /// RunTracker recomputes this as the sum of the eleven room counts below on each infestation
    /// step. A room's count only grows while that room is infested and its scene is not loaded, and
    /// it stops at PUnicornRoomCap + 1, that is 401.
    /// </summary>
    public static int NumberOfPUnicorns = 0;
    public static int BillyardRoomAmount = 0;
    public static int GymAmount = 0;
    public static int HallNorthOfGymAmount = 0;
    public static int LivingRoomAmount = 0;
    public static int NorthHallRightAmount = 0;
    public static int RightHallOfGymAmount = 0;
    public static int RightHallOfGymDownAmount = 0;
    public static int SittingRoomAmount = 0;
    public static int TiledRoomAmount = 0;
    public static int StairsAmount = 0;
    public static int EntryAmount = 0;
    // Tracker for P-Unicorn spread and location
    public static bool IsBillyardRoomPUnicorned = false;
    /// <summary>
    /// The shown code only ever sets these flags to true. SetStartingRoom sets one of them, and the
    /// spill helpers and the Entry rule in RunTracker set the rest.
    /// </summary>
    public static bool IsGymPUnicorned = false;
    public static bool IsHallNorthOfGymPUnicorned = false;
    public static bool IsLivingRoomPUnicorned = false;
    public static bool IsNorthHallRightPUnicorned = false;
    public static bool IsRightHallOfGymPUnicorned = false;
    public static bool IsRightHallOfGymDownPUnicorned = false;
    public static bool IsSittingRoomPUnicorned = false;
    public static bool IsTiledRoomPUnicorned = false;
    public static bool IsStairsPUnicorned = false;
    public static bool IsEntryPUnicorned = false;
    // Tracker for Radio location
    public static bool IsBillyardRoomRadio = false;
    /// <summary>
    /// SetStartingRadioRoom sets exactly one of these nine flags. Stairs and Entry have no radio
    /// flag.
    /// </summary>
    public static bool IsGymRadio = false;
    public static bool IsHallNorthOfGymRadio = false;
    public static bool IsLivingRoomRadio = false;
    public static bool IsNorthHallRightRadio = false;
    public static bool IsRightHallOfGymRadio = false;
    public static bool IsRightHallOfGymDownRadio = false;
    public static bool IsSittingRoomRadio = false;
    public static bool IsTiledRoomRadio = false;
    // Tracker for Airdrop location
    public static bool IsBillyardRoomAirdrop = false;
    /// <summary>
    /// SpawnAirdrop sets one of these eleven flags, once, after the radio turns on.
    /// </summary>
    public static bool IsGymAirdrop = false;
    public static bool IsHallNorthOfGymAirdrop = false;
    public static bool IsLivingRoomAirdrop = false;
    public static bool IsNorthHallRightAirdrop = false;
    public static bool IsRightHallOfGymAirdrop = false;
    public static bool IsRightHallOfGymDownAirdrop = false;
    public static bool IsSittingRoomAirdrop = false;
    public static bool IsTiledRoomAirdrop = false;
    public static bool IsStairsAirdrop = false;
    public static bool IsEntryRoomAirdrop = false;




    //Tracks the P-Unicorn infestation
    private static bool IsItTimeToIncreasePUnicornInfestation = true;
    /// <summary>
    /// Counts only grow while at or below this cap, and spills happen only while a count is at or
    /// below it, so a room that has climbed past the cap stops spreading.
    /// </summary>
    public static int PUnicornRoomCap = 400;
    private const int INFESTATIONTIMERMAX = 50;
    /// <summary>
    /// Starts at the maximum and counts down once per RunTracker call that does no step. Together
    /// with the reset call, this spaces infestation steps 51 calls apart.
    /// </summary>
    private static int InfestationTimer = INFESTATIONTIMERMAX;
    /// <summary>
    /// Each incrementor is the count at which a room next spills, raised by a fixed step after
    /// every spill. For the Gym the thresholds are 100, 200, 300 and 400, all within the cap, so it
    /// can spill at most four times.
    /// </summary>
    private static int BillyardRoomIncrementor = 75;
    private static int GymIncrementor = 100;
    private static int HallNorthOfGymIncrementor = 75;
    private static int LivingRoomIncrementor = 100;
    private static int NorthHallRightIncrementor = 25;
    private static int RightHallOfGymIncrementor = 50;
    private static int RightHallOfGymDownIncrementor = 25;
    private static int SittingRoomIncrementor = 75;
    private static int TiledRoomIncrementor = 50;
    public static int StairsIncrementor = 100;

    // Universal settings
    public const int MW = 720, MH = 480, GRID_WIDTH = 32, GRID_HEIGHT = 32;
    public enum Type { PLAYER, PLAYER2, SOLID, PUNICORN, HORNBEAM, SELFPUNICORN, NUMBERS, RADIO, AIRDROP, BULLET }
    /// <summary>
    /// NOTHING is the first member, so a default Room value is NOTHING.
    /// </summary>
    public enum Room { NOTHING, BILLYARDROOM, GYM, HALLNORTHOFGYM, LIVINGROOM, NORTHHALLRIGHT, RIGHTHALLOFGYM, RIGHTHALLOFGYMDOWN, SITTINGROOM, TILEDROOM }
    public static bool OneTime = true; // Spawns the Airdrop once after the Radio is turned on

    /// <summary>
    /// The per-call driver of the infestation. Its order matters: first-call setup, then the
    /// one-time airdrop, then the step if one is due, then the timer. Because the timer decrements
    /// in the same call as a step, the steps fall on calls 1, 52, 103 and so on.
    /// </summary>
    public static void RunTracker()
    {

        //Used once for a multitude of functions
        if (IsFirstSceneInGame)
        {
            // The flag is cleared before setup, so the starting room and radio room are chosen
            // only once per run of the process, since nothing here resets the flag.
            IsFirstSceneInGame = false;
            SetStartingRoom();
            SetStartingRadioRoom();
        }
        if (IsRadioOn && OneTime)
        {
            // OneTime is cleared in the same call that first sees the radio on, so exactly one
            // airdrop is placed.
            OneTime = false;
            SpawnAirdrop();
        }

        if (IsItTimeToIncreasePUnicornInfestation)
        {
            // Clearing the flag first means the whole block runs once per step, until the timer
            // sets the flag again.
            IsItTimeToIncreasePUnicornInfestation = false;
            // The GetScene check skips growth while the player is in that room, so a room only
            // fills up while its scene is not loaded.
            if (IsBillyardRoomPUnicorned && BillyardRoomAmount <= PUnicornRoomCap && GAME.GetScene<PlushieUnicorn.Scenes.BillyardRoom>() == null) BillyardRoomAmount++;
            // Uses >= rather than ==, so a count already past its threshold still triggers one
            // spill per step until the raised threshold overtakes it. For example, at 75 the
            // threshold becomes 150 and one of the sitting room, right hall of gym down or living
            // room becomes infested.
            if (BillyardRoomAmount >= BillyardRoomIncrementor && BillyardRoomAmount <= PUnicornRoomCap) // Potential spread out of this one room
            {
                BillyardRoomIncrementor += 75;
                Check3Spill(ref IsSittingRoomPUnicorned, ref IsRightHallOfGymDownPUnicorned, ref IsLivingRoomPUnicorned);
            }

            if (IsGymPUnicorned && GymAmount <= PUnicornRoomCap && GAME.GetScene<PlushieUnicorn.Scenes.Gym>() == null) GymAmount++;
            if (GymAmount >= GymIncrementor && GymAmount <= PUnicornRoomCap) // Potential spread out of this one room
            {
                GymIncrementor += 100;
                Check3Spill(ref IsHallNorthOfGymPUnicorned, ref IsRightHallOfGymPUnicorned, ref IsStairsPUnicorned);
            }

            if (IsHallNorthOfGymPUnicorned && HallNorthOfGymAmount <= PUnicornRoomCap && GAME.GetScene<PlushieUnicorn.Scenes.HallNorthOfGym>() == null) HallNorthOfGymAmount++;
            if (HallNorthOfGymAmount >= HallNorthOfGymIncrementor && HallNorthOfGymAmount <= PUnicornRoomCap) // Potential spread out of this one room
            {
                HallNorthOfGymIncrementor += 75;
                Check2Spill(ref IsGymPUnicorned, ref IsNorthHallRightPUnicorned);
            }

            if (IsLivingRoomPUnicorned && LivingRoomAmount <= PUnicornRoomCap && GAME.GetScene<PlushieUnicorn.Scenes.LivingRoom>() == null) LivingRoomAmount++;
            if (LivingRoomAmount >= LivingRoomIncrementor && LivingRoomAmount <= PUnicornRoomCap) // Potential spread out of this one room
            {
                // This room starts at 100 but steps by 75, so its thresholds are 100, 175, 250,
                // 325 and 400.
                LivingRoomIncrementor += 75;
                Check2Spill(ref IsStairsPUnicorned, ref IsBillyardRoomPUnicorned);
            }

            if (IsNorthHallRightPUnicorned && NorthHallRightAmount <= PUnicornRoomCap && GAME.GetScene<PlushieUnicorn.Scenes.NorthHallRight>() == null) NorthHallRightAmount++;
            if (NorthHallRightAmount >= NorthHallRightIncrementor && NorthHallRightAmount <= PUnicornRoomCap) // Potential spread out of this one room
            {
                NorthHallRightIncrementor += 25;
                Check2Spill(ref IsTiledRoomPUnicorned, ref IsHallNorthOfGymPUnicorned);
            }

            if (IsRightHallOfGymPUnicorned && RightHallOfGymAmount <= PUnicornRoomCap && GAME.GetScene<PlushieUnicorn.Scenes.RightHallOfGym>() == null) RightHallOfGymAmount++;
            if (RightHallOfGymAmount >= RightHallOfGymIncrementor && RightHallOfGymAmount <= PUnicornRoomCap) // Potential spread out of this one room
            {
                RightHallOfGymIncrementor += 50;
                Check3Spill(ref IsGymPUnicorned, ref IsSittingRoomPUnicorned, ref IsRightHallOfGymDownPUnicorned);
            }

            if (IsRightHallOfGymDownPUnicorned && RightHallOfGymDownAmount <= PUnicornRoomCap && GAME.GetScene<PlushieUnicorn.Scenes.RightHallOfGymDown>() == null) RightHallOfGymDownAmount++;
            if (RightHallOfGymDownAmount >= RightHallOfGymDownIncrementor && RightHallOfGymDownAmount <= PUnicornRoomCap) // Potential spread out of this one room
            {
                RightHallOfGymDownIncrementor += 25;
                Check3Spill(ref IsStairsPUnicorned, ref IsBillyardRoomPUnicorned, ref IsRightHallOfGymPUnicorned);
            }

            if (IsSittingRoomPUnicorned && SittingRoomAmount <= PUnicornRoomCap && GAME.GetScene<PlushieUnicorn.Scenes.SittingRoom>() == null) SittingRoomAmount++;
            if (SittingRoomAmount >= SittingRoomIncrementor && SittingRoomAmount <= PUnicornRoomCap) // Potential spread out of this one room
            {
                SittingRoomIncrementor += 75;
                Check3Spill(ref IsTiledRoomPUnicorned, ref IsRightHallOfGymPUnicorned, ref IsBillyardRoomPUnicorned);
            }

            if (IsTiledRoomPUnicorned && TiledRoomAmount <= PUnicornRoomCap && GAME.GetScene<PlushieUnicorn.Scenes.TiledRoom>() == null) TiledRoomAmount++;
            if (TiledRoomAmount >= TiledRoomIncrementor && TiledRoomAmount <= PUnicornRoomCap) // Potential spread out of this one room
            {
                TiledRoomIncrementor += 50;
                Check2Spill(ref IsSittingRoomPUnicorned, ref IsNorthHallRightPUnicorned);
            }

            if (IsStairsPUnicorned && StairsAmount <= PUnicornRoomCap && GAME.GetScene<PlushieUnicorn.Scenes.Stairs>() == null) StairsAmount++;
            if (StairsAmount >= StairsIncrementor && StairsAmount <= PUnicornRoomCap) // Potential spread out of this one room
            {
                StairsIncrementor += 100;
                // Stairs is the only room that spills into Entry, so Entry can only become
                // infested from here.
                Check4Spill(ref IsGymPUnicorned, ref IsRightHallOfGymDownPUnicorned, ref IsLivingRoomPUnicorned, ref IsEntryPUnicorned);
            }

            if (IsEntryPUnicorned && EntryAmount <= PUnicornRoomCap && GAME.GetScene<PlushieUnicorn.Scenes.Entry>() == null) EntryAmount++;
            // Entry has no threshold of its own. Once it holds 25 or more it only infests Stairs,
            // and only if Stairs is not infested yet.
            if (EntryAmount >= 25 && EntryAmount <= PUnicornRoomCap && IsStairsPUnicorned == false) IsStairsPUnicorned = true; //Gathering QOL

            // Includes Stairs and Entry, so every tracked room must be cleared for the total to
            // reach zero.
            NumberOfPUnicorns = BillyardRoomAmount + GymAmount + HallNorthOfGymAmount + LivingRoomAmount + NorthHallRightAmount +
                RightHallOfGymAmount + RightHallOfGymDownAmount + SittingRoomAmount + TiledRoomAmount + StairsAmount + EntryAmount;
            // Evaluated only on step calls, so a win is noticed at the next step after the total
            // drops to zero, up to 51 calls later.
            if (IsAirdropCollected && NumberOfPUnicorns <= 0) ChangeScene(new PlushieUnicorn.Scenes.WinScreen());
        }
        if (InfestationTimer <= 0)
        {
            IsItTimeToIncreasePUnicornInfestation = true;
            InfestationTimer = INFESTATIONTIMERMAX;
        }
        if (InfestationTimer > 0 && !IsItTimeToIncreasePUnicornInfestation) InfestationTimer--;

    }

    // Swaps the current scene for the next one (the next room or screen), as the menus do
    public static void ChangeScene(Scene scene)
    {
        // Removes the scene on top before adding the new one, so rooms replace each other instead
        // of stacking.
        GAME.RemoveScene();
        GAME.AddScene(scene);
    }

    // This spawns the Airdrop in a random room
    private static void SpawnAirdrop()
    {
        // Values 1 to 11 each pick one room. Any other value falls through to the tiled room, so
        // that room is the fallback pick.
        int roomselector = Rand.Int(1, 12);
        if (roomselector == 1) IsBillyardRoomAirdrop = true;
        else if (roomselector == 2) IsGymAirdrop = true;
        else if (roomselector == 3) IsHallNorthOfGymAirdrop = true;
        else if (roomselector == 4) IsLivingRoomAirdrop = true;
        else if (roomselector == 5) IsNorthHallRightAirdrop = true;
        else if (roomselector == 6) IsRightHallOfGymAirdrop = true;
        else if (roomselector == 7) IsRightHallOfGymDownAirdrop = true;
        else if (roomselector == 8) IsSittingRoomAirdrop = true;
        else if (roomselector == 9) IsTiledRoomAirdrop = true;
        else if (roomselector == 10) IsStairsAirdrop = true;
        else if (roomselector == 11) IsEntryRoomAirdrop = true;
        else IsTiledRoomAirdrop = true; //Last one get extras :)
    }

    // This checks the Bool ints created in SetStartingRoom. If none return true, subsequently sets one or more to True
    private static void Check4Spill(ref bool a, ref bool b, ref bool c, ref bool d)
    {
        // Marks one more of the four rooms as infested, choosing at random among those still
        // false. If all four are false it picks from four, if three are false it picks among those
        // three, and if two are false it uses 1 for the first and anything else for the second.
        // With one false it sets that one, and with none false nothing changes.
        if (a == false && b == false && c == false && d == false)
        {
            int spilloutletselector = Rand.Int(1, 5);
            if (spilloutletselector == 1) a = true;
            else if (spilloutletselector == 2) b = true;
            else if (spilloutletselector == 3) c = true;
            else if (spilloutletselector == 4) d = true;
        }
        else if (a == false && b == false && c == false)
        {
            int spilloutletselector = Rand.Int(1, 4);
            if (spilloutletselector == 1) a = true;
            else if (spilloutletselector == 2) b = true;
            else if (spilloutletselector == 3) c = true;
        }
        else if (a == false && b == false && d == false)
        {
            int spilloutletselector = Rand.Int(1, 4);
            if (spilloutletselector == 1) a = true;
            else if (spilloutletselector == 2) b = true;
            else if (spilloutletselector == 3) d = true;
        }
        else if (a == false && c == false && d == false)
        {
            int spilloutletselector = Rand.Int(1, 4);
            if (spilloutletselector == 1) a = true;
            else if (spilloutletselector == 2) c = true;
            else if (spilloutletselector == 3) d = true;
        }
        else if (b == false && c == false && d == false)
        {
            int spilloutletselector = Rand.Int(1, 4);
            if (spilloutletselector == 1) b = true;
            else if (spilloutletselector == 2) c = true;
            else if (spilloutletselector == 3) d = true;
        }

        else if (a == false && b == false)
        {
            int spilloutletselector = Rand.Int(1, 3);
            if (spilloutletselector == 1) a = true;
            else b = true;
        }
        else if (a == false && c == false)
        {
            int spilloutletselector = Rand.Int(1, 3);
            if (spilloutletselector == 1) a = true;
            else c = true;
        }
        else if (a == false && d == false)
        {
            int spilloutletselector = Rand.Int(1, 3);
            if (spilloutletselector == 1) a = true;
            else d = true;
        }
        else if (b == false && c == false)
        {
            int spilloutletselector = Rand.Int(1, 3);
            if (spilloutletselector == 1) b = true;
            else c = true;
        }
        else if (b == false && d == false)
        {
            int spilloutletselector = Rand.Int(1, 3);
            if (spilloutletselector == 1) b = true;
            else d = true;
        }
        else if (c == false && d == false)
        {
            int spilloutletselector = Rand.Int(1, 3);
            if (spilloutletselector == 1) c = true;
            else d = true;
        }

        else if (a == false) a = true;
        else if (b == false) b = true;
        else if (c == false) c = true;
        else if (d == false) d = true;
    }

    private static void Check2Spill(ref bool one, ref bool two)
    {
        // Marks one of the two rooms as infested. When both are false, 1 picks the first and any
        // other value the second; otherwise it sets whichever is still false, and with both
        // already true nothing changes.
        if (one == false && two == false)
        {
            int spilloutletselector = Rand.Int(1, 3);
            if (spilloutletselector == 1) one = true;
            else two = true;
        }
        else if (one == false) one = true;
        else if (two == false) two = true;
    }

    private static void Check3Spill(ref bool one, ref bool two, ref bool three)
    {
        // Same pattern for three rooms: with all three false it picks by 1, 2 or 3, with two false
        // 1 picks the earlier one and any other value the later one, with one false it sets that
        // one, and with none false nothing changes.
        if (one == false && two == false && three == false)
        {
            int spilloutletselector = Rand.Int(1, 4);
            if (spilloutletselector == 1) one = true;
            else if (spilloutletselector == 2) two = true;
            else if (spilloutletselector == 3) three = true;
        }
        else if (one == false && two == false)
        {
            int spilloutletselector = Rand.Int(1, 3);
            if (spilloutletselector == 1) one = true;
            else two = true;
        }
        else if (one == false && three == false)
        {
            int spilloutletselector = Rand.Int(1, 3);
            if (spilloutletselector == 1) one = true;
            else three = true;
        }
        else if (two == false && three == false)
        {
            int spilloutletselector = Rand.Int(1, 3);
            if (spilloutletselector == 1) two = true;
            else three = true;
        }
        else if (one == false) one = true;
        else if (two == false) two = true;
        else if (three == false) three = true;
    }

    // This function assigns one of the rooms as the starting room. 
    private static void SetStartingRoom() 
    {
        // Only the nine non-stair, non-entry rooms can start infested, and any value other than 1
        // to 9 defaults to the tiled room.
        int roomselector = Rand.Int(1, 10);
        if (roomselector == 1) IsBillyardRoomPUnicorned = true;
        else if (roomselector == 2) IsGymPUnicorned = true;
        else if (roomselector == 3) IsHallNorthOfGymPUnicorned = true;
        else if (roomselector == 4) IsLivingRoomPUnicorned = true;
        else if (roomselector == 5) IsNorthHallRightPUnicorned = true;
        else if (roomselector == 6) IsRightHallOfGymPUnicorned = true;
        else if (roomselector == 7) IsRightHallOfGymDownPUnicorned = true;
        else if (roomselector == 8) IsSittingRoomPUnicorned = true;
        else if (roomselector == 9) IsTiledRoomPUnicorned = true;
        else IsTiledRoomPUnicorned = true;
    }
    private static void SetStartingRadioRoom()
    {
        // Same selection as SetStartingRoom but for the radio, and it is drawn independently, so
        // the radio may land in the starting infested room.
        int roomselector = Rand.Int(1, 10);
        if (roomselector == 1) IsBillyardRoomRadio = true;
        else if (roomselector == 2) IsGymRadio = true;
        else if (roomselector == 3) IsHallNorthOfGymRadio = true;
        else if (roomselector == 4) IsLivingRoomRadio = true;
        else if (roomselector == 5) IsNorthHallRightRadio = true;
        else if (roomselector == 6) IsRightHallOfGymRadio = true;
        else if (roomselector == 7) IsRightHallOfGymDownRadio = true;
        else if (roomselector == 8) IsSittingRoomRadio = true;
        else if (roomselector == 9) IsTiledRoomRadio = true;
        else IsTiledRoomRadio = true;
    }

    public static void AddUniversalSceneElements(Scene scene)
    {
        // Adds the shared HUD (stuck meter, title, score, shadow mask and objective text) to the
        // given scene. The objective follows the radio and airdrop flags; with the radio off but
        // the airdrop collected, none of the three branches matches and no objective is written.
        scene.Add(new PlushieUnicorn.UI.StuckMeter(0, 0));
        WriteWord(550, 2, "Plushie Unicorns", Color.Magenta, 1, -2, scene);
        scene.Add(new PlushieUnicorn.UI.Score(570, 14));
        scene.Add(new PlushieUnicorn.UI.Shadowmask());
        WriteWord(300, 4, "STUCK METER", Color.Magenta, 1, -2, scene);
        if (IsRadioOn == false && IsAirdropCollected == false) WriteWord(5, 4, "Find Radio", Color.Cyan, 1, -2, scene);
        else if (IsRadioOn == true && IsAirdropCollected == false) WriteWord(5, 4, "Find Airdrop", Color.Cyan, 1, -2, scene);
        else if (IsRadioOn == true && IsAirdropCollected == true) WriteWord(5, 4, "Wipe them out. All of them.", Color.Cyan, 1, -2, scene);
        scene.Add(new PlushieUnicorn.UI.RadioUI());
        scene.Add(new PlushieUnicorn.UI.AirdropUI());
    }

    //This makes a word appear on the screen
    public static void WriteWord(float x, float y, string word, Color color, float scale, int layer, Scene scene)
    {
        // Adds one Numbers entity per character, each 10 pixels right of the previous one whatever
        // the scale, so "STUCK METER" at x 300 puts its last letter at 400. An empty word adds
        // nothing, and a null word throws on Length.
        int scalex = 0;
        for (int r = 0; r < word.Length; r++)
        {
            scene.Add(new PlushieUnicorn.UI.Numbers(x + scalex, y, word[r].ToString(), color, scale, layer));
            scalex += 10;
        }
    }


}
