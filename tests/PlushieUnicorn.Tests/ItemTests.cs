/*
 * Tests the E key through scenes opened directly: the test puts the player on the item, presses E,
 * and checks the printed sound, Global's flags and the scene's entities. The radio leads to an
 * airdrop in one room within 60 frames, and a collected airdrop stays gone when its room is opened
 * again.
 */
using System.Linq;
using PlushieUnicorn.entities;
using PlushieUnicorn.Scenes;
using Xunit;

namespace PlushieUnicorn.Tests
{
    public class ItemTests
    {
        /// <summary>
        /// The player is moved onto the item's position, so the player's collider overlaps it when
        /// E is pressed.
        /// </summary>
        static void StandOn(Otter.Entity item)
        {
            Global.Player.X = item.X;
            Global.Player.Y = item.Y;
        }

        [Fact]
        public void EOnTheRadioTurnsItOnAndTheAirdropLandsInOneRoom()
        {
            Play.NewGame();
            Global.IsGymRadio = true;
            Play.Open(new Gym(""));
            Radio radio = Global.GAME.Scene.GetEntities<Radio>().Single();
            StandOn(radio);

            Assert.Contains("sound assets/sfx/Click.ogg", Play.Keys("E"));
            Assert.True(Global.IsRadioOn);
            // The radio's animation shows in the next frame's snapshot, so a blank frame comes
            // before "?".
            Assert.Contains("Radio " + radio.X + "," + radio.Y + " On", Play.Keys("", "?"));
            Play.Keys("60");
            // Exactly one static bool field whose name ends in "Airdrop" must be true, meaning the
            // drop landed in a single room.
            Assert.Single(typeof(Global).GetFields(), f => f.Name.EndsWith("Airdrop") && (bool)f.GetValue(null));
        }

        [Fact]
        public void EOnTheGymAirdropCollectsItForGood()
        {
            Play.NewGame();
            Global.IsGymAirdrop = true;
            Play.Open(new Gym(""));
            StandOn(Global.GAME.Scene.GetEntities<Airdrop>().Single());

            Assert.Contains("sound assets/sfx/CoinDrop.ogg", Play.Keys("E"));
            Assert.True(Global.IsAirdropCollected);
            Assert.DoesNotContain("Airdrop ", Play.Keys("?"));
            Play.Open(new Gym(""));
            Assert.Equal(0, Global.GAME.Scene.GetCount<Airdrop>());
        }

        [Fact]
        public void ETouchingNothingDoesNothing()
        {
            Play.NewGame();

            // Nothing is placed under the player at the start in Entry, so E must play no sound
            // and set no flag.
            Assert.DoesNotContain("sound", Play.Keys("E"));
            Assert.False(Global.IsRadioOn);
            Assert.False(Global.IsAirdropCollected);
        }
    }
}
