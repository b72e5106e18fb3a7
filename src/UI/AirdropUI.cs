/*
 * Shows an airdrop indicator at half scale in magenta, held 60 px right and 20 px down from the
 * camera's top-left corner. It starts on frame 0, and Update switches it to frame 1 once
 * Global.IsAirdropCollected is true, never back.
 */
using Otter;

namespace PlushieUnicorn.UI
{
    class AirdropUI : Entity
    {
        private Spritemap<string> _spriteMap;
        public AirdropUI()
        {
            _spriteMap = new Spritemap<string>(Assets.AIRDROP, 45, 50);
            _spriteMap.Add("Off", new[] { 0 }, 7, 7);
            _spriteMap.Add("On", new[] { 1 }, 7, 7);
            _spriteMap.Play("Off", true);
            _spriteMap.Color = Color.Magenta;
            _spriteMap.Scale = .5f;

            Graphic = _spriteMap;
            Layer = 0;
        }

        public override void Update()
        {
            base.Update();
            X = Scene.CameraX + 60;
            Y = Scene.CameraY + 20;

            if (Global.IsAirdropCollected)
            {
                ChangeAnimTo("On");
            }
        }

        /// <summary>
        /// Plays only when the name actually changes, so calling this every frame does not restart
        /// the current animation.
        /// </summary>
        public void ChangeAnimTo(string desiredAnimation)
        {
            if (_spriteMap.CurrentAnim != desiredAnimation)
            {
                _spriteMap.Play(desiredAnimation, true);
            }
        }
    }
}
