// Stand-in for MelonLoader, the host that loads the mod: only what Mod.cs and the example call.
// An entry is read from UserData/MelonPreferences.cfg: "[Category]" opens a category, "R = 128" sets R.
using System;
using System.IO;

namespace MelonLoader
{
    public abstract class MelonMod
    {
        public virtual void OnInitializeMelon() { }
        public virtual void OnUpdate() { }
    }

    public class MelonInfoAttribute : Attribute
    {
        public Type ModType;

        /// <summary>
        /// Keeps only the mod type, while MelonLoader's attribute also keeps the name, version and
        /// author.
        /// </summary>
        public MelonInfoAttribute(Type type, string name, string version, string author)
        {
            ModType = type;
        }
    }

    public static class MelonLogger
    {
        /// <summary>
        /// Prints the bare text, where MelonLoader's logger also adds a timestamp.
        /// </summary>
        public static void Msg(string text) => Console.WriteLine(text);
    }

    public static class MelonPreferences
    {
        public static MelonPreferences_Category CreateCategory(string name) => new() { Name = name };
    }

    public class MelonPreferences_Category
    {
        public string Name;

        public MelonPreferences_Entry<T> CreateEntry<T>(string name, T value)
        {
            string path = "UserData/MelonPreferences.cfg", category = null;
            foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : [])
            {
                string[] parts = line.Split('=', StringSplitOptions.TrimEntries);
                if (parts[0].StartsWith('['))
                {
                    category = parts[0].Trim('[', ']');
                }
                else if (category == Name && parts.Length == 2 && parts[0] == name)
                {
                    value = (T)Convert.ChangeType(parts[1], typeof(T));
                }
            }
            return new() { Value = value };
        }
    }

    public class MelonPreferences_Entry<T>
    {
        public T Value;
    }
}
