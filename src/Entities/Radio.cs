/*
 * A radio prop that loops a two-frame "Off" animation until Global.IsRadioOn is set, then switches
 * to the two-frame "On" loop.
 */
using Otter;

namespace PlushieUnicorn.entities
{
    class Radio : Entity
    {
        Spritemap<string> _spriteMap;

        public Radio(float x, float y)
        {
            X = x;
            Y = y;

            SetHitbox(45, 50, (int)Global.Type.RADIO);
            Collider.X = -22;
            Collider.Y = -25;

            _spriteMap = new Spritemap<string>(Assets.RADIO, 45, 50);
            _spriteMap.Add("Off", new[] { 0, 1 }, 7, 7);
            _spriteMap.Add("On", new[] { 2, 3 }, 7, 7);
            _spriteMap.Play("Off");
            _spriteMap.CenterOrigin();
            Graphic = _spriteMap;
        }

        public override void Update()
        {
            base.Update();

            // The CurrentAnim check stops Play, which restarts at frame 0, from being called every
            // frame; this class never plays "Off" again once "On" starts.
            if (Global.IsRadioOn && _spriteMap.CurrentAnim != "On")
                _spriteMap.Play("On");
        }
    }
}
