/*
 * Checks the house's doors by playing through them: each test starts a new game, holds one
 * movement key until the top scene changes, then compares the new scene's type name and the
 * player's position with the expected spawn point. The theory opens any room directly through
 * reflection, passing the door name to its constructor.
 */
using Otter;
using Xunit;

namespace PlushieUnicorn.Tests
{
    public class DoorTests
    {
        [Fact]
        public void WalkingOutOfEntryOpensTheStairsAndBack()
        {
            // NewGame leaves the player in Entry with no room infested, so only the walls and
            // doors stand in the way.
            Play.NewGame();

            // Walk holds W for up to 400 frames and returns whichever scene is on top afterwards.
            // If no door is reached, the old room comes back and the name check fails.
            Assert.Equal("Stairs", Play.Walk("W").GetType().Name);
            // Global.Player now refers to the new room's player, so this checks the spawn point
            // the Stairs room chose for a player coming from Entry.
            Assert.Equal((350f, 460f), (Global.Player.X, Global.Player.Y));
            Assert.Equal("Entry", Play.Walk("S").GetType().Name);
            Assert.Equal((350f, 10f), (Global.Player.X, Global.Player.Y));
        }

        // Each door of the house: the room and the door the players come through, the way out, where it leads.
        [Theory]
        [InlineData("Stairs", "fromBottomLeftGymDoor", "W", "Gym", 80, 470)]
        [InlineData("Stairs", "fromBottomRightGymDoor", "W", "Gym", 590, 470)]
        [InlineData("Stairs", "fromRightHallDown", "D", "RightHallOfGymDown", 210, 330)]
        [InlineData("Stairs", "fromLivingRoom", "D", "LivingRoom", 10, 200)]
        [InlineData("Gym", "fromUpperLeftGymDoor", "W", "HallNorthOfGym", 148, 400)]
        [InlineData("Gym", "fromUpperRightGymDoor", "W", "HallNorthOfGym", 658, 400)]
        [InlineData("Gym", "fromRightTopGymDoor", "D", "RightHallOfGym", 210, 75)]
        [InlineData("Gym", "fromRightBottomGymDoor", "D", "RightHallOfGym", 210, 400)]
        [InlineData("Gym", "fromBottomLeftGymDoor", "S", "Stairs", 72, 82)]
        [InlineData("Gym", "fromBottomRightGymDoor", "S", "Stairs", 614, 82)]
        [InlineData("HallNorthOfGym", "fromUpperLeftGymDoor", "S", "Gym", 80, -10)]
        [InlineData("HallNorthOfGym", "fromUpperRightGymDoor", "S", "Gym", 590, -10)]
        [InlineData("HallNorthOfGym", "northHallRight", "D", "NorthHallRight", 10, 200)]
        [InlineData("NorthHallRight", "northHall", "A", "HallNorthOfGym", 720, 200)]
        [InlineData("NorthHallRight", "fromTilesRoom", "D", "TiledRoom", 10, 200)]
        [InlineData("TiledRoom", "northHallRight", "A", "NorthHallRight", 225, 200)]
        [InlineData("TiledRoom", "fromSittingRoom", "S", "SittingRoom", 330, 10)]
        [InlineData("SittingRoom", "fromTilesRoom", "W", "TiledRoom", 370, 370)]
        [InlineData("SittingRoom", "fromRightHallOfGym", "A", "RightHallOfGym", 500, 130)]
        [InlineData("SittingRoom", "fromBillyardRoom", "S", "BillyardRoom", 330, 10)]
        [InlineData("BillyardRoom", "fromSittingRoom", "W", "SittingRoom", 330, 460)]
        [InlineData("BillyardRoom", "fromRightHallDown", "A", "RightHallOfGymDown", 515, 230)]
        [InlineData("BillyardRoom", "fromLivingRoom", "S", "LivingRoom", 330, 10)]
        [InlineData("LivingRoom", "fromBillyardRoom", "W", "BillyardRoom", 330, 460)]
        [InlineData("LivingRoom", "fromStairsRoom", "A", "Stairs", 710, 348)]
        [InlineData("RightHallOfGym", "fromRightTopGymDoor", "A", "Gym", 710, 40)]
        [InlineData("RightHallOfGym", "fromRightBottomGymDoor", "A", "Gym", 710, 420)]
        [InlineData("RightHallOfGym", "fromSittingRoom", "D", "SittingRoom", 10, 200)]
        [InlineData("RightHallOfGym", "fromRightHallDown", "S", "RightHallOfGymDown", 310, 1)]
        [InlineData("RightHallOfGymDown", "fromRightHallOfGym", "W", "RightHallOfGym", 310, 470)]
        [InlineData("RightHallOfGymDown", "fromStairsRoom", "A", "Stairs", 700, 125)]
        [InlineData("RightHallOfGymDown", "fromBillyardRoom", "D", "BillyardRoom", 10, 200)]
        public void EachDoorLeadsToItsNeighbourAtThatDoorsSpawnPoint(string room, string fromWhere, string key, string next, float x, float y)
        {
            // A fresh game comes first, so flags left by an earlier case do not change which room
            // opens.
            Play.NewGame();
            // The room's type is looked up by name in the game's assembly and built with fromWhere
            // as its one constructor argument. A name with no such type gives null, and
            // CreateInstance then throws.
            Play.Open((Scene)System.Activator.CreateInstance(typeof(Global).Assembly.GetType("PlushieUnicorn.Scenes." + room), fromWhere));

            Assert.Equal(next, Play.Walk(key).GetType().Name);
            // The positions are compared as exact floats, so a spawn point that is off by a
            // fraction fails.
            Assert.Equal((x, y), (Global.Player.X, Global.Player.Y));
        }
    }
}
