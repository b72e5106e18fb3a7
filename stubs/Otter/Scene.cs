// Stand-in for Otter's Scene: holds the entities that the headless Game updates frame by frame.
using System.Collections.Generic;
using System.Linq;

namespace Otter
{
    public class Scene
    {
        internal readonly List<Entity> Entities = new List<Entity>();
        internal bool Updating;
        readonly List<Entity> _toAdd = new List<Entity>(), _toRemove = new List<Entity>();

        public float CameraX { get; set; }
        public float CameraY { get; set; }

        public Scene(int width = 0, int height = 0) { }

        // Entities added or removed while the scene updates join or leave it once the frame's updates are done.
        public T Add<T>(T entity) where T : Entity
        {
            if (Updating) _toAdd.Add(entity);
            else
            {
                Entities.Add(entity);
                entity.Scene = this;
                entity.Added();
            }
            return entity;
        }

        internal void Remove(Entity entity)
        {
            if (Updating) _toRemove.Add(entity);
            else if (Entities.Remove(entity)) entity.Scene = null;
        }

        internal void UpdateLists()
        {
            foreach (Entity e in _toRemove.ToList()) Remove(e);
            _toRemove.Clear();
            foreach (Entity e in _toAdd.ToList()) Add(e);
            _toAdd.Clear();
        }

        public void AddGraphic(Graphic graphic) { }

        public int GetCount<T>() => Entities.OfType<T>().Count();

        public List<T> GetEntities<T>() => Entities.OfType<T>().ToList();

        public virtual void Update() { }

        public virtual void Render() { }
    }
}
