// Stand-in for Unity (UnityEngine): physics, sound, animation and text components, camera and application services.
// Not Unity's code: the sound device prints the clip's name, the camera is a fixed orthographic one.
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
    }

    public class Collider2D : Behaviour
    {
        /// <summary>
        /// Every collider here is a circle of this radius; in Unity Collider2D is an abstract base,
        /// and circles use CircleCollider2D.
        /// </summary>
        public float radius = 0.5f;
        public bool isTrigger;
    }

    public class Collision2D
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("[dzwiek] " + clip?.name);
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> m_flagi = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => m_flagi[name] = value;
        public bool GetBool(string name) => m_flagi.GetValueOrDefault(name);
    }

    public class TextMesh : Component
    {
        public string text;
        public Color color;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Camera
    {
        public static Camera main { get; } = new Camera();

        // Kamera stoi w (0, 0): 100 pikseli ekranu to jedna jednostka swiata
        public Vector3 ScreenToWorldPoint(Vector3 position) => new Vector3((position.x - Screen.width / 2f) / 100, (position.y - Screen.height / 2f) / 100);
    }

    public static class Application
    {
        public static string persistentDataPath = ".";

        public static void LoadLevel(int index) => Silnik.ZadanaScena = index;
        public static void Quit() => Silnik.Wyjscie = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class JsonUtility
    {
        /// <summary>
        /// This writes public fields and public properties, while Unity's JsonUtility serializes
        /// fields only.
        /// </summary>
        static JsonSerializerOptions m_opcje = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), m_opcje);
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, m_opcje);
    }
}
