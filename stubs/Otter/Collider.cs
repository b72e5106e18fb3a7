// Stand-in for Otter's colliders: real box and grid overlap tests within an entity's scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Otter
{
    /// <summary>
    /// Only box and grid colliders exist in this stub, and they are tested as rectangles against
    /// rectangles or solid cells; Otter's other shapes, such as circles and polygons, have no
    /// counterpart here.
    /// </summary>
    public class Collider
    {
        internal readonly int[] Tags;
        internal readonly int Width, Height;

        public float X { get; set; }
        public float Y { get; set; }
        public Entity Entity { get; set; }

        internal Collider(int width, int height, int[] tags)
        {
            Width = width;
            Height = height;
            Tags = tags;
        }

        // The first collider of another entity in the scene, with one of the tags, that this one overlaps at (x, y).
        public Collider Collide(float x, float y, params int[] tags)
        {
            if (Entity?.Scene == null) return null;
            float left = x + X, top = y + Y;
            foreach (Entity other in Entity.Scene.Entities)
            {
                if (other == Entity) continue;
                foreach (Collider c in other.Colliders)
                    if (c.Tags.Any(tags.Contains) && Overlaps(left, top, c)) return c;
            }
            return null;
        }

        bool Overlaps(float left, float top, Collider other)
        {
            float otherLeft = other.Entity.X + other.X, otherTop = other.Entity.Y + other.Y;
            if (other is GridCollider grid) return grid.Covers(left - otherLeft, top - otherTop, Width, Height);
            if (this is GridCollider self) return self.Covers(otherLeft - left, otherTop - top, other.Width, other.Height);
            return left < otherLeft + other.Width && otherLeft < left + Width
                && top < otherTop + other.Height && otherTop < top + Height;
        }
    }

    public class BoxCollider : Collider
    {
        public BoxCollider(int width, int height, params int[] tags) : base(width, height, tags) { }
    }

    public class GridCollider : Collider
    {
        readonly int _cellWidth, _cellHeight, _columns, _rows;
        readonly bool[,] _solid;

        public GridCollider(int width, int height, int cellWidth, int cellHeight, params int[] tags) : base(width, height, tags)
        {
            _cellWidth = cellWidth;
            _cellHeight = cellHeight;
            _columns = (width + cellWidth - 1) / cellWidth;
            _rows = (height + cellHeight - 1) / cellHeight;
            _solid = new bool[_columns, _rows];
        }

        public void SetTile(int x, int y, bool solid) => _solid[x, y] = solid;

        // Whether a box, placed relative to the grid, covers a solid cell; cells outside the grid are free.
        internal bool Covers(float left, float top, float width, float height)
        {
            int firstColumn = Math.Max(0, (int)Math.Floor(left / _cellWidth));
            int lastColumn = Math.Min(_columns - 1, (int)Math.Ceiling((left + width) / _cellWidth) - 1);
            int firstRow = Math.Max(0, (int)Math.Floor(top / _cellHeight));
            int lastRow = Math.Min(_rows - 1, (int)Math.Ceiling((top + height) / _cellHeight) - 1);
            for (int column = firstColumn; column <= lastColumn; column++)
                for (int row = firstRow; row <= lastRow; row++)
                    if (_solid[column, row]) return true;
            return false;
        }
    }

    public static class ListExtensions
    {
        public static void Add<T>(this List<T> list, params T[] items) => list.AddRange(items);
    }
}
