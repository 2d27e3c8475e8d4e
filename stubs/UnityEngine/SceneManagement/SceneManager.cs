// Stand-in for UnityEngine.SceneManagement (Unity engine API): SceneManager; a scene is a root placeholder carrying <name>Controller.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static string pending;
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        // Like Unity, the load happens at the start of the next frame.
        public static void LoadScene(string sceneName) => pending = sceneName;

        internal static void LoadNow()
        {
            string name = pending;
            pending = null;
            foreach (var go in Engine.AllObjects) if (go.transform.parent == null && !go.ddol) Engine.DestroyNow(go);
            if (Camera.main == null)
            {
                var cam = Engine.NewPlaceholder("Main Camera", null, 0, false);
                cam.tag = "MainCamera";
                cam.transform.position = new Vector3(0, 0, -10);
                cam.AddComponent<Camera>();
            }
            var root = Engine.NewPlaceholder(name, null, 0, false);
            // The scene's only content is a root placeholder carrying the MonoBehaviour found by
            // the scene name plus Controller. Unity instead builds the objects stored in the
            // scene.
            var type = FindType(name + "Controller");
            if (type != null) { Engine.attaching = type; root.AddComponent(type); }
            try { sceneLoaded?.Invoke(new Scene { name = name }, LoadSceneMode.Single); }
            catch (Exception e) { Debug.LogException(e); }
        }

        internal static Type FindType(string typeName)
        {
            var entry = Assembly.GetEntryAssembly();
            if (entry != null) foreach (var a in entry.GetReferencedAssemblies()) try { Assembly.Load(a); } catch (Exception) { }
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                var t = types.FirstOrDefault(x => x.Name == typeName && typeof(MonoBehaviour).IsAssignableFrom(x) && !x.IsAbstract);
                if (t != null) return t;
            }
            return null;
        }
    }
}
