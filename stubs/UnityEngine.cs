// Stand-in for the Unity engine: only the members the game's code calls, with no renderer,
// physics or scenes behind them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
#pragma warning disable CS0660, CS0661
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public static Vector3 zero => new Vector3(0f, 0f, 0f);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Exact comparison, while Unity's == counts nearly equal vectors as equal.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;

        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
    }
#pragma warning restore CS0660, CS0661

    public static class Random
    {
        /// <summary>
        /// The upper bound is left out.
        /// </summary>
        public static int Range(int minInclusive, int maxExclusive) => System.Random.Shared.Next(minInclusive, maxExclusive);
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
    }

    public class Transform
    {
        public Vector3 position;
        public Vector3 eulerAngles;
    }

    public class Camera
    {
        public Transform transform { get; } = new Transform();
    }

    public class Coroutine
    {
        internal volatile bool Stopped;
    }

    public class GameObject
    {
        private static readonly List<GameObject> _scene = new List<GameObject>();
        private bool _active = true;

        public string name;
        public Transform transform { get; } = new Transform();

        public GameObject(string name)
        {
            this.name = name;
            _scene.Add(this);
        }

        public void SetActive(bool value)
        {
            _active = value;
        }

        public static GameObject Find(string name)
        {
            // Matches the whole name only, while Unity also accepts a path with slashes here.
            return _scene.Find(go => go._active && go.name == name);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Console.WriteLine($"SceneManager.LoadScene({sceneName})");
        }
    }
}
