// Stand-in for the framework's entity system: scenes hold named areas, areas hold named entities,
// entities hold components and the scene object they stand for.
using System.Collections.Generic;
using UnityEngine;

namespace ILRuntime.Redstone
{
    public class SScene
    {
        private readonly Dictionary<string, SArea> _areas = new Dictionary<string, SArea>();

        public SArea GetArea(string name) => _areas.GetValueOrDefault(name);

        public SArea AddArea(string name) => _areas[name] = new SArea();
    }

    public class SArea
    {
        private readonly Dictionary<string, SEntity> _entities = new Dictionary<string, SEntity>();

        public SEntity GetEntity(string name) => _entities.GetValueOrDefault(name);

        public SEntity AddEntity(string name) => _entities[name] = new SEntity();
    }

    public class SEntity
    {
        private readonly List<SComponent> _comps = new List<SComponent>();

        public GameObject UnityObject;

        public T GetComp<T>() where T : SComponent => (T)_comps.Find(comp => comp is T);

        public T AddComp<T>() where T : SComponent, new()
        {
            var comp = new T();
            _comps.Add(comp);
            return comp;
        }
    }

    public abstract class SComponent
    {
    }

    public static class ILRSObjectRegistry
    {
        public static GameObject GetByID(string id) => GameObject.Find(id);
    }
}
