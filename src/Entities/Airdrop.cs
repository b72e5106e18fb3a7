/*
 * A collectible pickup with a one-frame sprite and an AIRDROP-tagged hitbox centred on its
 * position. It removes itself from its scene when added or updated once Global.IsAirdropCollected
 * is set.
 */
using Otter;

namespace PlushieUnicorn.entities
{
    class Airdrop : Entity
    {
        Spritemap<string> _spriteMap;

        public Airdrop(float x, float y)
        {
            X = x;
            Y = y;

            SetHitbox(45, 50, (int)Global.Type.AIRDROP);
            // The offsets are about half the 45 by 50 box, so the hitbox spans X-22 to X+23 and
            // Y-25 to Y+25, lining up with the centred sprite.
            Collider.X = -22;
            Collider.Y = -25;

            _spriteMap = new Spritemap<string>(Assets.AIRDROP, 45, 50);
            _spriteMap.Add("Off", new[] { 0 }, 7, 7);
            _spriteMap.Play("Off");
            _spriteMap.CenterOrigin();
            Graphic = _spriteMap;
        }

        // Once collected, the airdrop is gone from every room
        public override void Added()
        {
            base.Added();

            if (Global.IsAirdropCollected)
                RemoveSelf();
        }

        public override void Update()
        {
            base.Update();

            if (Global.IsAirdropCollected)
                RemoveSelf();
        }
    }
}
