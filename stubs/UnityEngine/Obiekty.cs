// Stand-in for Unity (UnityEngine): objects, components and the current scene. Not Unity's code:
// a plain replacement written from what the project's scripts call, so that they can run without the engine.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Klonuje prefab (obiekt spoza sceny) razem z kopiami jego komponentow i dodaje go do sceny
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject wzor = original as GameObject;
            GameObject kopia = new GameObject(wzor.name + "(Clone)");
            kopia.tag = wzor.tag;
            kopia.SetActive(wzor.activeSelf);
            kopia.transform.position = position;
            // Only components are copied, as shallow copies whose references still point at the
            // prefab's objects; Unity clones the whole hierarchy with its children and remaps
            // internal references.
            foreach (Component komponent in wzor.m_komponenty.Skip(1))
            {
                kopia.m_komponenty.Add(komponent.Klonuj(kopia));
            }
            return kopia as T;
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            // A component passed here fails the cast, whereas Unity's Destroy removes just that
            // component.
            Silnik.Zniszcz((GameObject)obj, t);
        }
    }

    public class GameObject : Object
    {
        internal List<Component> m_komponenty = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Silnik.Scena.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return m_komponenty.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return m_komponenty.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T komponent = new T();
            komponent.gameObject = this;
            m_komponenty.Add(komponent);
            return komponent;
        }

        public static GameObject Find(string name)
        {
            return Silnik.Scena.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Silnik.Scena.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Klonuj(GameObject cel)
        {
            Component kopia = (Component)MemberwiseClone();
            kopia.gameObject = cel;
            if (kopia is MonoBehaviour skrypt)
            {
                skrypt.m_wystartowany = false;
            }
            return kopia;
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_wystartowany;
    }

    public class Transform : Component
    {
        /// <summary>
        /// Position is always in world space, and children do not follow a moving parent, unlike in
        /// Unity.
        /// </summary>
        public Vector3 position;
        public Transform parent;
        public Vector3 up => new Vector3(0, 1, 0);
        public Vector3 right => new Vector3(1, 0, 0);

        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }
    }
}
