/*
 * Tests the menus and HUD: the first title screen and its sound printed when the game starts, the
 * path from the title screen through the player-count question into Entry with the game state
 * reset, and the four HUD counters in a room.
 */
using System.Linq;
using PlushieUnicorn.Scenes;
using PlushieUnicorn.UI;
using Xunit;

namespace PlushieUnicorn.Tests
{
    public class MenuTests
    {
        [Fact]
        public void StartsOnTheTitleScreenWithItsSound()
        {
            // StartOutput holds what Program.Main printed once, when Play was first used, so it
            // does not depend on the order the tests run in.
            Assert.Contains("scene TitleScreen", Play.StartOutput);
            Assert.Contains("sound assets/sfx/plushies.ogg", Play.StartOutput);
        }

        [Theory]
        [InlineData("Space", false)]
        [InlineData("Return", true)]
        public void EnterThenOneOrTwoPlayersResetsTheGameAndOpensEntry(string key, bool twoPlayers)
        {
            Play.Open(new TitleScreen());
            // The blank line comes first because a press counts only when the key was not held in
            // the frame before.
            Assert.Contains("scene TwoPlayerQuestion", Play.Keys("", "Return"));
            // Setting this state before choosing the player count checks that the choice resets
            // it.
            Global.IsRadioOn = true;
            Global.GymAmount = 5;

            Assert.Contains("scene Entry", Play.Keys("", key));
            Assert.Equal(twoPlayers, Global.IsPlayerTwoActive);
            Assert.False(Global.IsRadioOn);
            Assert.Equal(0, Global.GymAmount);
        }

        [Fact]
        public void EveryRoomShowsTheHud()
        {
            Play.NewGame();
            Play.Keys("");

            var scene = Global.GAME.Scene;
            // The product is 1 only when each of the four HUD counters appears exactly once.
            Assert.Equal(1, scene.GetCount<StuckMeter>() * scene.GetCount<Score>() * scene.GetCount<RadioUI>() * scene.GetCount<AirdropUI>());
            Assert.Contains("Find Radio", string.Concat(scene.GetEntities<Numbers>().Select(n => n.c)));
        }
    }
}
