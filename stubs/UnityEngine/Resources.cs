/*
 * Stand-in for Unity's Resources and asset types (Unity is not here). Load reads the Resources
 * folder: a TextAsset from a .xml, .txt or .json file, a ScriptableObject (such as SEData) from a
 * JSON file whose lists of clips or sprites are given by name. Art, sound, fonts and animator
 * controllers have no files here: such an asset is a blank placeholder named after the path's
 * last part.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Sprite : Object { }
    public class Font : Object { }
    public class RuntimeAnimatorController : Object { }
    public class AudioClip : Object
    {
        /// Placeholder sound: one second long.
        public float length => 1f;
    }
    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type) => (ScriptableObject)Activator.CreateInstance(type, true);
    }

    public static class Resources
    {
        static readonly string[] textKinds = { ".xml", ".txt", ".json" };

        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        public static Object Load(string path) => Load(path, typeof(Object));

        public static Object Load(string path, Type type)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                string file = System.IO.Path.Combine(Host.ResourcesPath, path + ".json");
                return File.Exists(file) ? FromJson(type, File.ReadAllText(file), name) : null;
            }
            if (type == typeof(Object) || type == typeof(TextAsset))
            {
                foreach (var kind in textKinds)
                {
                    string file = System.IO.Path.Combine(Host.ResourcesPath, path + kind);
                    if (File.Exists(file)) return new TextAsset { name = name, text = File.ReadAllText(file) };
                }
                return null;
            }
            return Placeholder(type, name);
        }

        /// A blank asset named as given (art, sound and fonts have no files here).
        public static Object Placeholder(Type type, string name)
        {
            var asset = typeof(ScriptableObject).IsAssignableFrom(type)
                ? ScriptableObject.CreateInstance(type)
                : (Object)Activator.CreateInstance(type, true);
            asset.name = name;
            return asset;
        }

        static Object FromJson(Type type, string json, string name)
        {
            var asset = ScriptableObject.CreateInstance(type);
            asset.name = name;
            foreach (var prop in JsonDocument.Parse(json).RootElement.EnumerateObject())
            {
                var field = type.GetField(prop.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field == null) continue;
                var itemType = field.FieldType.IsGenericType ? field.FieldType.GetGenericArguments()[0] : null;
                if (itemType != null && typeof(Object).IsAssignableFrom(itemType))
                {
                    var list = (IList)Activator.CreateInstance(field.FieldType);
                    foreach (var item in prop.Value.EnumerateArray()) list.Add(Placeholder(itemType, item.GetString()));
                    field.SetValue(asset, list);
                }
                else field.SetValue(asset, prop.Value.Deserialize(field.FieldType));
            }
            return asset;
        }
    }
}
