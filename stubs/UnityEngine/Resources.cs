// Stand-in for UnityEngine (Unity engine API): Resources; no art ships, so each path loads a blank placeholder asset.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        internal static readonly Dictionary<(Type, string), Object> cache = new Dictionary<(Type, string), Object>();

        public static Object Load(string path) => Load(path, typeof(GameObject));
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path, Type systemTypeInstance)
        {
            var key = (systemTypeInstance, path);
            if (cache.TryGetValue(key, out var o) && o) return o;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (systemTypeInstance == typeof(GameObject) || systemTypeInstance == typeof(Object))
            {
                o = Engine.NewPlaceholder(name, null, 0);
                // A prefab already edited at a path inside this one is its child, as the editor nests it.
                foreach (var inner in cache.Where(x => x.Key.Item1 == typeof(GameObject) && x.Value && x.Key.Item2.StartsWith(path + "/")).OrderBy(x => x.Key.Item2.Length).ToArray())
                {
                    string part = inner.Key.Item2.Substring(path.Length + 1);
                    cache.Remove(inner.Key);
                    ((GameObject)inner.Value).transform.SetParent(part.Contains('/') ? ((GameObject)o).transform.Find(part.Substring(0, part.LastIndexOf('/'))) : ((GameObject)o).transform, false);
                }
            }
            else if (typeof(Component).IsAssignableFrom(systemTypeInstance)) o = Engine.NewPlaceholder(name, null, 0).GetComponent(systemTypeInstance);
            else o = Engine.Blank(systemTypeInstance, name);
            return cache[key] = o;
        }

        /// <summary>
        /// The asset is loaded before the request is returned. In Unity the request finishes in a
        /// later frame.
        /// </summary>
        public static ResourceRequest LoadAsync(string path) => new ResourceRequest { loaded = Load(path) };
        public static ResourceRequest LoadAsync<T>(string path) where T : Object => new ResourceRequest { loaded = Load<T>(path) };
        public static ResourceRequest LoadAsync(string path, Type type) => new ResourceRequest { loaded = Load(path, type) };
    }

    public class Sprite : Object
    {
        public Vector2 pivot;
        /// <summary>
        /// The rect and pivot arguments are ignored here and pivot stays zero. Unity builds the
        /// sprite from that region of the texture around that pivot.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { name = texture.name };
    }

    public class Texture2D : Object
    {
        public static Texture2D blackTexture { get; } = new Texture2D { name = "blackTexture" };
    }

    public class RuntimeAnimatorController : Object { }
}
