// Stand-in for Unity (UnityEngine): input, GUI events, time and screen, set by the host for each frame. Not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { Space, E, I, UpArrow, DownArrow, RightArrow, LeftArrow, Mouse0, Mouse1 }

    public enum EventType { MouseUp, MouseDrag, Repaint }

    public static class Input
    {
        // Klawisze wcisniete w tej klatce: kazdy jest w niej GetKeyDown, GetKey i GetKeyUp
        public static HashSet<KeyCode> m_wcisniete = new HashSet<KeyCode>();
        public static Vector3 mousePosition;

        public static bool GetKey(KeyCode key) => m_wcisniete.Contains(key);
        public static bool GetKeyDown(KeyCode key) => GetKey(key);
        public static bool GetKeyUp(KeyCode key) => GetKey(key);
        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => GetMouseButton(button);
        public static bool GetMouseButtonUp(int button) => GetMouseButton(button);

        public static float GetAxis(string axisName)
        {
            bool poziomo = axisName == "Horizontal";
            return (GetKey(poziomo ? KeyCode.RightArrow : KeyCode.UpArrow) ? 1 : 0) - (GetKey(poziomo ? KeyCode.LeftArrow : KeyCode.DownArrow) ? 1 : 0);
        }

        // Pozycja myszy w ukladzie GUI (poczatek u gory po lewej); Input.mousePosition ma poczatek u dolu
        public static void UstawMysz(float x, float y)
        {
            mousePosition = new Vector3(x, Screen.height - y);
            Event.current.mousePosition = new Vector2(x, y);
        }
    }

    public class Event
    {
        public static Event current = new Event();
        public Vector2 mousePosition;
        public EventType type = EventType.Repaint;
    }

    public static class Time
    {
        public static float deltaTime => 0.02f;
    }

    public static class Screen
    {
        public static int width => 800;
        public static int height => 600;
    }
}
