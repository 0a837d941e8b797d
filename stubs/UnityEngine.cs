// Stand-in for Unity's engine: only what Mod.cs and the example call; the game's side makes the lights.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
    }

    public class Light
    {
        internal static readonly List<Light> made = [];
        public GameObject gameObject;
        public Color color = new(1f, 1f, 1f);

        public Light(string name)
        {
            gameObject = new() { name = name };
            made.Add(this);
        }
    }

    public static class Resources
    {
        /// <summary>
        /// Returns only Lights built by this stub, in creation order, while Unity searches all
        /// loaded objects of type T.
        /// </summary>
        public static T[] FindObjectsOfTypeAll<T>() => Light.made.OfType<T>().ToArray();
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            a = 1f;
        }

        public override string ToString() => FormattableString.Invariant($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})");
    }
}
