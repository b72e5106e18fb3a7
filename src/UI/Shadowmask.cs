/*
 * Shows a single-frame sprite from Assets.SHADOWMASK, cut at Global.MW by Global.MH. Every Update
 * moves its top-left corner onto the camera's, so it stays fixed on screen as the view scrolls.
 */
using Otter;

namespace PlushieUnicorn.UI
{
    class Shadowmask : Entity
    {
        private Spritemap<string> _spriteMap;
        public Shadowmask()
        {
            _spriteMap = new Spritemap<string>(Assets.SHADOWMASK, Global.MW, Global.MH);
            _spriteMap.Add("main", new[] { 0 }, 7, 7);
            _spriteMap.Play("main", true);

            Graphic = _spriteMap;
            Layer = 0;
        }

        public override void Update()
        {
            base.Update();
            X = Scene.CameraX;
            Y = Scene.CameraY;
        }
    }
}
