// Stand-in for Otter's Entity and its components (Axis, BasicMovement): movement is real, one pixel at a time.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Otter
{
    public class Entity
    {
        internal readonly List<Graphic> Graphics = new List<Graphic>();
        internal readonly List<Component> Components = new List<Component>();
        Collider _collider;

        public float X { get; set; }
        public float Y { get; set; }
        public int Layer { get; set; }
        public Scene Scene { get; internal set; }
        public List<Collider> Colliders { get; } = new List<Collider>();

        public Entity(float x = 0, float y = 0, Graphic graphic = null, Collider collider = null)
        {
            X = x;
            Y = y;
            if (graphic != null) Graphic = graphic;
            if (collider != null) Collider = collider;
        }

        public Graphic Graphic
        {
            get => Graphics.FirstOrDefault();
            set
            {
                Graphics.Clear();
                if (value != null) Graphics.Add(value);
            }
        }

        public Collider Collider
        {
            get => _collider;
            set
            {
                _collider = value;
                value.Entity = this;
                if (!Colliders.Contains(value)) Colliders.Add(value);
            }
        }

        public void AddGraphic(Graphic graphic) => Graphics.Add(graphic);

        /// <summary>
        /// Otter's SetHitbox takes any number of collision tags, but this stub accepts exactly one
        /// tag.
        /// </summary>
        public void SetHitbox(int width, int height, int tag) => Collider = new BoxCollider(width, height, tag);

        public void AddComponents(params Component[] components)
        {
            foreach (Component c in components)
            {
                c.Entity = this;
                Components.Add(c);
            }
        }

        public void RemoveSelf() => Scene?.Remove(this);

        public List<T> GetEntities<T>() => Scene.GetEntities<T>();

        public virtual void Added() { }

        public virtual void Update() { }

        public virtual void Render() { }
    }

    public class Component
    {
        public Entity Entity { get; internal set; }

        public virtual void Update() { }
    }

    public class Axis : Component
    {
        readonly Key _left, _right, _up, _down;

        Axis(Key left, Key right, Key up, Key down)
        {
            _left = left;
            _right = right;
            _up = up;
            _down = down;
        }

        public static Axis CreateArrowKeys() => new Axis(Key.Left, Key.Right, Key.Up, Key.Down);

        public static Axis CreateWASD() => new Axis(Key.A, Key.D, Key.W, Key.S);

        internal int X => (Game.HeldKeys.Contains(_right) ? 1 : 0) - (Game.HeldKeys.Contains(_left) ? 1 : 0);
        internal int Y => (Game.HeldKeys.Contains(_down) ? 1 : 0) - (Game.HeldKeys.Contains(_up) ? 1 : 0);
    }

    public class Speed
    {
        public float Max { get; set; }

        public Speed(float max) => Max = max;
    }

    public class BasicMovement : Component
    {
        readonly List<int> _collisionTags = new List<int>();

        public Axis Axis { get; set; }
        public Collider Collider { get; set; }
        public Speed Speed { get; set; }

        /// <summary>
        /// Otter's BasicMovement keeps separate X and Y maximum speeds and accelerates toward them.
        /// This stub ignores maxY and accel and moves both axes by maxX / 100 on each update.
        /// </summary>
        public BasicMovement(float maxX, float maxY, float accel) => Speed = new Speed(maxX);

        public void AddCollision(params int[] tags) => _collisionTags.AddRange(tags);

        public override void Update()
        {
            if (Axis == null) return;
            float step = Speed.Max / 100;
            Entity.X = Move(Axis.X * step, true);
            Entity.Y = Move(Axis.Y * step, false);
        }

        // Moves along one axis a pixel at a time and stops before a collider with a collision tag.
        float Move(float distance, bool horizontal)
        {
            float position = horizontal ? Entity.X : Entity.Y;
            for (float left = Math.Abs(distance); left > 0; left--)
            {
                float next = position + Math.Sign(distance) * Math.Min(1, left);
                if (Collider != null && _collisionTags.Count > 0 && (horizontal
                    ? Collider.Collide(next, Entity.Y, _collisionTags.ToArray())
                    : Collider.Collide(Entity.X, next, _collisionTags.ToArray())) != null) break;
                position = next;
            }
            return position;
        }
    }
}
