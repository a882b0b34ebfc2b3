// Stand-in for Unity (UnityEngine): immediate GUI that records what each frame draws, and resources. Not Unity's code:
// there is no renderer; the host prints what was drawn.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class GUI
    {
        public static List<string> m_rysunki = new List<string>();

        public static void Box(Rect position, string text, GUIStyle style) => m_rysunki.Add($"{style.name} {position}: {text}");
        public static void DrawTexture(Rect position, Texture2D image) => m_rysunki.Add($"ikona {position}: {image?.name}");
    }

    public class GUIStyle
    {
        public string name;
    }

    public class GUISkin : Object
    {
        public GUIStyle GetStyle(string styleName) => new GUIStyle { name = styleName };
    }

    public class Texture2D : Object
    {
    }

    public class Sprite : Object
    {
    }

    public static class Resources
    {
        // Grafika nazwana sciezka, jesli Assets/Resources/<sciezka>.png lezy w katalogu programu
        public static T Load<T>(string path) where T : Object, new()
        {
            bool jest = File.Exists(Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", path + ".png"));
            return jest ? new T { name = path } : null;
        }
    }
}
