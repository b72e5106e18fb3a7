/*
 * Static floor entity whose spritemap has a single animation of frame 0, so it always shows the
 * same gym floor image.
 */
using Otter;
using PlushieUnicorn.Utilities;

namespace PlushieUnicorn.entities
{
    class GymFloor : Entity
    {
        Spritemap<string> _spriteMap;

        public GymFloor(float x, float y)
        {
            X = x;
            Y = y;

            _spriteMap = new Spritemap<string>(Assets.GYMFLOOR, Global.MW, Global.MH);
            _spriteMap.Add("main", new int[] { 0 }, 7, 7);
            _spriteMap.Play("main");
            Graphic = _spriteMap;
        }

    }
}
