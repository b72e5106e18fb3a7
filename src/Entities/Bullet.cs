/*
 * Short-lived projectile that moves 10 pixels per update in one of four named directions. It is
 * removed once its life counter runs out or when its collider touches a SOLID tile. The shooter
 * passed in is kept so that Render can draw a magenta trail line from the bullet back to that
 * entity every frame.
 */
using Otter;
using PlushieUnicorn.Utilities;

namespace PlushieUnicorn.entities
{
    class Bullet : Entity
    {
        /// <summary>
        /// Checked before it is decremented, so removal is first requested on the 202nd update,
        /// when life has reached -1.
        /// </summary>
        private int life = 200;
        private float _speed = 10f;
        private string _direction = "";
        private Entity _e;

        public Bullet(float x, float y, string direction, Entity e)
        {
            X = x;
            Y = y;
            _e = e;

            Image show = Image.CreateCircle(2, Color.Magenta);
            Image b = Image.CreateCircle(1, Color.White);
            SetHitbox(16, 16, (int)Global.Type.BULLET);
            Collider.X = -2;
            Collider.Y = -2;
            _direction = direction;

            AddGraphic(show);
            AddGraphic(b);
            b.CenterOrigin();
            show.CenterOrigin();

            SoundManager.PlayRequestedSound("_bulletShot", 1.0f);

        }

        public override void Update()
        {
            base.Update();

            if (life < 0)
                RemoveSelf();

            life--;

            // Only the exact strings Right, Up, Left and Down move the bullet; with any other
            // value it stays in place until its life runs out.
            if (_direction == "Right")
                X += _speed;
            else if (_direction == "Up")
                Y -= _speed;
            else if (_direction == "Left")
                X -= _speed;
            else if (_direction == "Down")
                Y += _speed;

            if(Collider.Collide(X, Y, (int)Global.Type.SOLID) != null)
            {
                Destroy();
            }
        }

        public override void Render()
        {
            base.Render();

            // Every direction draws the same line, ending 5 pixels below the shooter's position.
            if (_direction == "Right")
                Draw.Line(X, Y, _e.X, _e.Y + 5, Color.Magenta);
            else if (_direction == "Up")
                Draw.Line(X, Y, _e.X, _e.Y + 5, Color.Magenta);
            else if (_direction == "Left")
                Draw.Line(X, Y, _e.X, _e.Y + 5, Color.Magenta);
            else if (_direction == "Down")
                Draw.Line(X, Y, _e.X, _e.Y + 5, Color.Magenta);
        }

        public void Destroy()
        {
            RemoveSelf();
        }
    }
}
