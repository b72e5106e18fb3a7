/*
 * Tests player behaviour end to end. Each test starts a fresh game with Play.NewGame, drives it
 * with key steps through Play.Keys, and then checks the text that call returns or the static state
 * in Global and SoundManager.
 */
using System.Linq;
using PlushieUnicorn.entities;
using PlushieUnicorn.Utilities;
using Xunit;

namespace PlushieUnicorn.Tests
{
    public class PlayerTests
    {
        [Fact]
        public void WasdMovesAndAnimatesPlayerOneUntilAWallStopsIt()
        {
            Play.NewGame();

            // Holding A long after reaching x 440 leaves player one at x 35, so the left wall
            // stops it there.
            Assert.Contains("Player 440,100 walkRight", Play.Keys("D 30", "?"));
            Assert.Contains("Player 35,100 walkLeft", Play.Keys("A 300", "?"));
            // With no key held, the animation becomes standLeft, so the player keeps facing the
            // way it last moved.
            Assert.Contains("Player 35,100 standLeft", Play.Keys("", "?"));
            Assert.Equal((35f, 100f), (Global.PlayerX, Global.PlayerY));
        }

        [Fact]
        public void SpaceFiresTheWayPlayerOneFacesOnlyOnceTheAirdropIsCollected()
        {
            Play.NewGame();
            Play.Keys("D");

            // Before the airdrop is collected, Space plays no sound and adds no Bullet.
            Assert.DoesNotContain("sound", Play.Keys("Space"));
            Assert.Equal(0, Global.GAME.Scene.GetCount<Bullet>());

            Play.CollectAirdrop();
            Assert.Contains("sound assets/sfx/BulletShot.ogg", Play.Keys("", "Space", "5"));
            // Player one last moved right (D), so the bullet spawns more than 40 units to its
            // right.
            Assert.True(Global.GAME.Scene.GetEntities<Bullet>().Single().X > Global.Player.X + 40);
            Play.Keys("40");
            Assert.Equal(0, Global.GAME.Scene.GetCount<Bullet>());
        }

        [Fact]
        public void PunicornsTouchingPlayerOneGetItStuckUntilTheLoseScreen()
        {
            Play.NewGame();
            // The stuck value starts at 5. Three steps touching the Punicorn leave it at 2, and
            // two more steps bring the lose screen.
            Global.PlayerStuckValue = 5;
            Global.GAME.Scene.Add(new Punicorn(Global.Player.X, Global.Player.Y));

            Play.Keys("3");
            Assert.Equal(2, Global.PlayerStuckValue);
            Assert.Contains("scene LoseScreen", Play.Keys("2"));
            Assert.Contains("scene TitleScreen", Play.Keys("Return"));
        }

        [Fact]
        public void MSwitchesAllSoundOffAndOn()
        {
            Play.NewGame();
            Play.CollectAirdrop();

            // Muting suppresses only the sound. The bullet is still fired, and pressing M again
            // restores the sound.
            string silent = Play.Keys("M", "D", "Space");
            Assert.False(SoundManager.isSoundEnabled);
            Assert.DoesNotContain("sound", silent);
            Assert.Equal(1, Global.GAME.Scene.GetCount<Bullet>());
            Assert.Contains("sound assets/sfx/BulletShot.ogg", Play.Keys("M", "Space"));

            SoundManager.PlayRequestedSound("_click", .5f);
            Assert.Equal(.5f, SoundManager.sounds["_click"].Volume);
        }

        [Fact]
        public void PlayerTwoFollowsPlayerOneInAOnePlayerGame()
        {
            Play.NewGame();
            Play.Keys("D 30", "60");

            // After 60 idle steps, player two has closed to within 20 units of player one.
            Assert.True(Otter.Util.Distance(Global.Player, Global.Player2) <= 20);
        }

        [Fact]
        public void ArrowKeysMovePlayerTwoInATwoPlayerGameAndNum0FiresOnceTheAirdropIsCollected()
        {
            Play.NewGame(twoPlayers: true);

            Play.Keys("Right 10", "Num0");
            // Arrow keys move only player two, and Num0 fires nothing before the airdrop.
            Assert.Equal(385, Global.Player2.X);
            Assert.Equal(350, Global.Player.X);
            Assert.Equal(0, Global.GAME.Scene.GetCount<Bullet>());

            Play.CollectAirdrop();
            Play.Keys("", "Num0");
            Assert.Equal(1, Global.GAME.Scene.GetCount<Bullet>());
        }
    }
}
