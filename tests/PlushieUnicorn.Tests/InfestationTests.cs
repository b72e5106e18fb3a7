/*
 * Tests the P-Unicorn tracker, which counts once every 51 frames: the HUD's count of P-Unicorns,
 * the win when the airdrop is collected and no P-Unicorn is left, rooms filling and spilling into
 * neighbours, and killed P-Unicorns emptying a room. Each test sets Global's room flags and
 * amounts directly after a new game, then runs frames.
 */
using System.Linq;
using PlushieUnicorn.entities;
using PlushieUnicorn.UI;
using Xunit;

namespace PlushieUnicorn.Tests
{
    public class InfestationTests
    {
        // One count of the tracker comes every 51 frames.
        const string OneCount = "51";

        [Fact]
        public void TheStairsPunicornsCountOnTheHud()
        {
            Play.NewGame();
            // 123456 fills all six digit places first, so the later blank hundred-thousands place
            // shows that the HUD clears digits a smaller count no longer uses.
            Global.StairsAmount = 123456;
            Play.Keys(OneCount);
            Global.StairsAmount = 7;

            Play.Keys(OneCount);
            // After a new game every other room holds none, so the total is the Stairs amount
            // alone.
            Assert.Equal(7, Global.NumberOfPUnicorns);
            Score score = Global.GAME.Scene.GetEntities<Score>().Single();
            Assert.Equal("7", score.place_units.c);
            Assert.Equal("", score.place_hunThousands.c);
        }

        [Theory]
        [InlineData(true, 0, true)]
        [InlineData(true, 1, false)]
        [InlineData(false, 0, false)]
        public void TheGameIsWonWithTheAirdropCollectedAndNoPunicornLeft(bool collected, int left, bool won)
        {
            Play.NewGame();
            Global.IsAirdropCollected = collected;
            Global.StairsAmount = left;

            // Both conditions are needed to win: one P-Unicorn left or the airdrop uncollected
            // keeps the game going.
            Assert.Equal(won, Play.Keys(OneCount).Contains("scene WinScreen"));
            if (won)
                Assert.Contains("scene TitleScreen", Play.Keys("Return"));
        }

        [Fact]
        public void RoomsThePlayersAreNotInFillUpAndSpillIntoOneNeighbourNotYetInfested()
        {
            Play.NewGame();
            Global.IsEntryPUnicorned = true;
            Global.EntryAmount = 3;
            Global.IsStairsPUnicorned = true;
            // One below the incrementor, so one count takes Stairs to 100 and makes it spill.
            // Entry keeps 3 because the player is in it.
            Global.StairsAmount = Global.StairsIncrementor - 1;
            Global.IsGymPUnicorned = true;

            Play.Keys(OneCount);
            Assert.Equal(3, Global.EntryAmount);
            Assert.Equal(100, Global.StairsAmount);
            // Entry and Gym are already infested, so exactly one of the other two Stairs
            // neighbours must become infested.
            Assert.Single(new[] { Global.IsRightHallOfGymDownPUnicorned, Global.IsLivingRoomPUnicorned }, true);
        }

        [Fact]
        public void AStairsSpillWithOnlyItsSecondNeighbourInfestedCanReachEntry()
        {
            bool entryInfested = false;
            // The neighbour that receives the spill varies, so up to 40 fresh games are played;
            // the test fails only if none of them reaches Entry.
            for (int spill = 0; spill < 40 && !entryInfested; spill++)
            {
                Play.NewGame();
                Global.IsStairsPUnicorned = true;
                Global.StairsAmount = Global.StairsIncrementor - 1;
                Global.IsRightHallOfGymDownPUnicorned = true;

                Play.Keys(OneCount);
                entryInfested = Global.IsEntryPUnicorned;
            }
            Assert.True(entryInfested);
        }

        [Fact]
        public void AKilledPunicornLowersItsRoomsCountAndAnEmptyRoomIsNoLongerInfested()
        {
            Play.NewGame();
            Global.IsEntryPUnicorned = true;
            Global.EntryAmount = 1;
            Play.Open(new PlushieUnicorn.Scenes.Entry(""));
            // A P-Unicorn is left in TiledRoom so that emptying Entry does not win the game first.
            Play.CollectAirdrop();
            Punicorn punicorn = Global.GAME.Scene.GetEntities<Punicorn>().Single();
            punicorn.X = 400;
            punicorn.Y = 140;
            Global.Player.X = 300;
            Global.Player.Y = 150;

            // D sets the facing direction to right. The blank line releases Space so the second
            // Space is a new press, and 50 frames give both bullets time to reach the P-Unicorn
            // 100 pixels to the right.
            Play.Keys("D", "Space", "", "Space", "50");
            Assert.Equal(0, Global.GAME.Scene.GetCount<Punicorn>());
            Assert.Equal(0, Global.EntryAmount);
            Assert.False(Global.IsEntryPUnicorned);
        }
    }
}
