// Stand-in for the game maker's framework: singletons, the save store, JSON, coroutines, scene
// loading and the extensions the game's code calls. The save store is a JSON file per name in
// the folder DataSave under the current folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Babybus
{
    public abstract class SSingleton<T> where T : SSingleton<T>, new()
    {
        private static T _ins;

        protected SSingleton(bool awake)
        {
        }

        public static T Ins
        {
            get
            {
                if (_ins == null)
                {
                    _ins = new T();
                    _ins.Awake();
                }
                return _ins;
            }
        }

        protected abstract void Awake();

        protected abstract void OnDispose();

        public void Dispose()
        {
            OnDispose();
            _ins = null;
        }
    }

    public class LazyEasyAccess<T> where T : new()
    {
        public static T Ins { get; } = new T();
    }

    public class MonoSingleton<T> : LazyEasyAccess<T> where T : new()
    {
    }

    public class BasicEntry
    {
        public bool IsDebugBuild()
        {
#if DEBUG
            return true;
#else
            return false;
#endif
        }
    }

    public static class WindowDebug
    {
        public static int Num;
    }
}

namespace Babybus.CodingTools.LitJson
{
    public static class JsonMapper
    {
        public static T ToObject<T>(string json) => global::LitJson.JsonMapper.ToObject<T>(json);

        public static string ToJson(object obj) => global::LitJson.JsonMapper.ToJson(obj);
    }
}

namespace Babybus.CodingTools
{
    public static class BBJson
    {
        public static string Serialize(object obj) => LitJson.JsonMapper.ToJson(obj);
    }

    public static class DebugBuild
    {
        public static void LogError(string message) => Console.Error.WriteLine(message);
    }

    public static class DataSave
    {
        private const string Folder = "DataSave";
        private static string _path;
        private static Dictionary<string, string> _values;

        public static void Init(string name)
        {
            _path = Path.Combine(Folder, name + ".json");
            _values = File.Exists(_path)
                ? LitJson.JsonMapper.ToObject<Dictionary<string, string>>(File.ReadAllText(_path))
                : new Dictionary<string, string>();
        }

        public static string GetString(string key) => _values.GetValueOrDefault(key);

        public static void SetValue<T>(string key, T value)
        {
            _values[key] = Convert.ToString(value);
            Directory.CreateDirectory(Folder);
            File.WriteAllText(_path, LitJson.JsonMapper.ToJson(_values));
        }
    }

    public class MyCoroutine
    {
        public Coroutine InvokeRepeatingWaitForSeconds(Action action, float seconds, int count)
        {
            var coroutine = new Coroutine();
            Run();
            return coroutine;

            async void Run()
            {
                for (var i = 0; i < count; i++)
                {
                    await Task.Delay(TimeSpan.FromSeconds(seconds));
                    if (coroutine.Stopped)
                    {
                        return;
                    }
                    action();
                }
            }
        }

        public void StopCoroutine(Coroutine coroutine)
        {
            coroutine.Stopped = true;
        }
    }

    public static class Extensions
    {
        private static readonly Dictionary<GameObject, Action> _onDown = new Dictionary<GameObject, Action>();

        public static void OnDown(this GameObject go, Action action)
        {
            _onDown[go] = _onDown.GetValueOrDefault(go) + action;
        }

        /// <summary>
        /// Presses the object, standing in for the touch screen.
        /// </summary>
        public static void Press(this GameObject go)
        {
            _onDown.GetValueOrDefault(go)?.Invoke();
        }

        /// <summary>
        /// With no renderer the press animation shows nothing, so the action runs at once.
        /// </summary>
        public static void PlayScale(this GameObject go, Action action) => action();

        /// <summary>
        /// A stored camera pose is the transform of the scene object of that name.
        /// </summary>
        public static Transform GetCameraInformation(this Transform camera, string desc) => GameObject.Find(desc).transform;
    }
}

namespace Babybus.Uno
{
    public static class LoadSceneManager
    {
        public static void LoadScene(string scene, string loading, bool sceneIsAssetBundle, bool loadingIsAssetBundle)
        {
            SceneManager.LoadScene(loading);
            SceneManager.LoadScene(scene);
        }
    }
}
