/*
 * Asks whether a second player should join, then starts a fresh game. The constructor draws the
 * title image, 100 random filler lines and the question text, with each line drawn twice at a 3
 * pixel offset. Update watches two buttons, Start and Space. Each one resets the same shared
 * Global game state (counters, per-room amounts and flags, the room cap and the stairs step) and
 * then swaps this scene for an Entry scene. The only difference is that the Start branch ends with
 * the second player enabled.
 */
using PlushieUnicorn.UI;
using PlushieUnicorn.Utilities;
using Otter;


namespace PlushieUnicorn.Scenes
{
	class TwoPlayerQuestion : Scene
	{
		Color colorOption;
		public Image TitleImage = new Image(Assets.TITLESCREEN);
		public TwoPlayerQuestion() : base(0, 0)
		{
			AddGraphic(TitleImage);

			for (int i = 0; i < 100; i++)
			{
				// Colours alternate between two mixes; any other rand value reuses the colour from
				// the previous pass.
				int rand = Rand.Int(1, 3);
				if (rand == 1) colorOption = Color.Mix(Color.Magenta, Color.Red);
				else if (rand == 2) colorOption = Color.Mix(Color.Blue, Color.Red);
				WriteWord(Rand.Float(0, 360), Rand.Float(-20, 480), "PluuuussshhhiiieeessssssYessssss!!", colorOption, 1f,1,10);
			}
			// The blue copy is placed first at +3,+3, then the white copy at the base position;
			// the same pattern repeats for each line below.
			WriteWord(123, 103, "Do You Want", Color.Blue, 5f, 1, 33);
			WriteWord(120, 100, "Do You Want", Color.White, 5f, 1, 33);
			WriteWord(123, 153, "Two Players", Color.Blue, 5f, 1, 33);
			WriteWord(120, 150, "Two Players", Color.White, 5f, 1, 33);
			WriteWord(43, 203, "CLICK ENTER FOR YES", Color.Blue, 4f, 1, 30);
			WriteWord(40, 200, "CLICK ENTER FOR YES", Color.White, 4f, 1, 30);
			WriteWord(23, 253, "CLICK SPACEBAR FOR NO", Color.Blue, 4f, 1, 30);
			WriteWord(20, 250, "CLICK SPACEBAR FOR NO", Color.White, 4f, 1, 30);
		}
		public override void Update()
		{
			base.Update();
			if (Global.PlayerSession.Controller.Button("Start").Pressed)
			{
				// Resets the run state before a new game; every field is set explicitly, so
				// nothing carries over from an earlier run that came back here through the lose or
				// win screen and the title screen.
				Global.IsAirdropCollected = false;
				Global.IsRadioOn = false;
				// The stuck value starts at 100 and the speed at 0.5.
				Global.PlayerStuckValue = 100;
				Global.IsFirstSceneInGame = true;
				Global.IsPlayerTwoActive = false;
				Global.punicornSpeed = 0.5f;
				Global.NumberOfPUnicorns = 1;

				// The per-room amounts return to zero for all eleven rooms.
				Global.BillyardRoomAmount = 0;
				Global.GymAmount = 0;
				Global.HallNorthOfGymAmount = 0;
				Global.LivingRoomAmount = 0;
				Global.NorthHallRightAmount = 0;
				Global.RightHallOfGymAmount = 0;
				Global.RightHallOfGymDownAmount = 0;
				Global.SittingRoomAmount = 0;
				Global.TiledRoomAmount = 0;
				Global.StairsAmount = 0;
				Global.EntryAmount = 0;

				// No room starts flagged as PUnicorned.
				Global.IsBillyardRoomPUnicorned = false;
				Global.IsGymPUnicorned = false;
				Global.IsHallNorthOfGymPUnicorned = false;
				Global.IsLivingRoomPUnicorned = false;
				Global.IsNorthHallRightPUnicorned = false;
				Global.IsRightHallOfGymPUnicorned = false;
				Global.IsRightHallOfGymDownPUnicorned = false;
				Global.IsSittingRoomPUnicorned = false;
				Global.IsTiledRoomPUnicorned = false;
				Global.IsStairsPUnicorned = false;
				Global.IsEntryPUnicorned = false;



				// The room cap and the stairs step get their starting values of 400 and 100.
				Global.PUnicornRoomCap = 400;
				Global.StairsIncrementor = 100;

				// Radio flags are cleared for nine rooms; Stairs and Entry are not among them.
				Global.IsBillyardRoomRadio = false;
				Global.IsGymRadio = false;
				Global.IsHallNorthOfGymRadio = false;
				Global.IsLivingRoomRadio = false;
				Global.IsNorthHallRightRadio = false;
				Global.IsRightHallOfGymRadio = false;
				Global.IsRightHallOfGymDownRadio = false;
				Global.IsTiledRoomRadio = false;
				Global.IsSittingRoomRadio = false;
				Global.OneTime = true;

				// Airdrop flags are cleared for all eleven rooms.
				Global.IsBillyardRoomAirdrop = false;
				Global.IsGymAirdrop = false;
				Global.IsHallNorthOfGymAirdrop = false;
				Global.IsLivingRoomAirdrop = false;
				Global.IsNorthHallRightAirdrop = false;
				Global.IsRightHallOfGymAirdrop = false;
				Global.IsRightHallOfGymDownAirdrop = false;
				Global.IsSittingRoomAirdrop = false;
				Global.IsTiledRoomAirdrop = false;
				Global.IsStairsAirdrop = false;
				Global.IsEntryRoomAirdrop = false;
				// This later assignment overrides the false set above, so choosing Start leaves
				// the second player active.
				Global.IsPlayerTwoActive = true;
				// The question scene is removed before Entry is added in its place.
				Global.GAME.RemoveScene();
				Global.GAME.AddScene(new Entry(""));
			}
			// Space runs the same reset as Start but leaves the second player disabled, giving a
			// one-player game.
			if (Global.PlayerSession.Controller.Button("Space").Pressed)
			{
				Global.IsAirdropCollected = false;
				Global.IsRadioOn = false;
				Global.PlayerStuckValue = 100;
				Global.IsFirstSceneInGame = true;
				Global.IsPlayerTwoActive = false;
				Global.punicornSpeed = 0.5f;
				Global.NumberOfPUnicorns = 1;

				Global.BillyardRoomAmount = 0;
				Global.GymAmount = 0;
				Global.HallNorthOfGymAmount = 0;
				Global.LivingRoomAmount = 0;
				Global.NorthHallRightAmount = 0;
				Global.RightHallOfGymAmount = 0;
				Global.RightHallOfGymDownAmount = 0;
				Global.SittingRoomAmount = 0;
				Global.TiledRoomAmount = 0;
				Global.StairsAmount = 0;
				Global.EntryAmount = 0;

				Global.IsBillyardRoomPUnicorned = false;
				Global.IsGymPUnicorned = false;
				Global.IsHallNorthOfGymPUnicorned = false;
				Global.IsLivingRoomPUnicorned = false;
				Global.IsNorthHallRightPUnicorned = false;
				Global.IsRightHallOfGymPUnicorned = false;
				Global.IsRightHallOfGymDownPUnicorned = false;
				Global.IsSittingRoomPUnicorned = false;
				Global.IsTiledRoomPUnicorned = false;
				Global.IsStairsPUnicorned = false;
				Global.IsEntryPUnicorned = false;



				Global.PUnicornRoomCap = 400;
				Global.StairsIncrementor = 100;

				Global.IsBillyardRoomRadio = false;
				Global.IsGymRadio = false;
				Global.IsHallNorthOfGymRadio = false;
				Global.IsLivingRoomRadio = false;
				Global.IsNorthHallRightRadio = false;
				Global.IsRightHallOfGymRadio = false;
				Global.IsRightHallOfGymDownRadio = false;
				Global.IsTiledRoomRadio = false;
				Global.IsSittingRoomRadio = false;
				Global.OneTime = true;

				Global.IsBillyardRoomAirdrop = false;
				Global.IsGymAirdrop = false;
				Global.IsHallNorthOfGymAirdrop = false;
				Global.IsLivingRoomAirdrop = false;
				Global.IsNorthHallRightAirdrop = false;
				Global.IsRightHallOfGymAirdrop = false;
				Global.IsRightHallOfGymDownAirdrop = false;
				Global.IsSittingRoomAirdrop = false;
				Global.IsTiledRoomAirdrop = false;
				Global.IsStairsAirdrop = false;
				Global.IsEntryRoomAirdrop = false;


				Global.GAME.RemoveScene();
				Global.GAME.AddScene(new Entry(""));
			}
		}
		/// <summary>
		/// Uses the same letter-by-letter placement as the other scenes: each character is a
		/// separate Numbers entity, spaced spacer pixels apart, with a default of 10.
		/// </summary>
		public void WriteWord(float x, float y, string word, Color color, float scale, int layer, int spacer = 10)
		{
			int shift = 0;
			for (int a = 0; a < word.Length; a++)
			{
				Add(new Numbers(x + shift, y, word[a].ToString(), color, scale, layer));
				shift += spacer;
			}
		}
	}
}
