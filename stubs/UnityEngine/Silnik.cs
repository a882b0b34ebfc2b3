// Stand-in for Unity (UnityEngine): the player loop and a small 2D physics step, driven by the host once a frame.
// Not Unity's code: lifecycle and message methods are found by name, as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Silnik
    {
        public static List<GameObject> Scena = new List<GameObject>();
        public static int? ZadanaScena;
        public static bool Wyjscie;
        static int m_klatka;
        static List<(GameObject obiekt, int klatka)> m_doZniszczenia = new List<(GameObject, int)>();
        static HashSet<(Collider2D, Collider2D)> m_styki = new HashSet<(Collider2D, Collider2D)>();

        public static void Wyczysc()
        {
            Scena.Clear();
            m_doZniszczenia.Clear();
            m_styki.Clear();
            ZadanaScena = null;
        }

        // Jedna klatka: Start, FixedUpdate, krok fizyki, Update, OnGUI, potem zaplanowane zniszczenia
        public static void WykonajKlatke()
        {
            foreach (MonoBehaviour skrypt in Aktywne<MonoBehaviour>())
            {
                if (!skrypt.m_wystartowany)
                {
                    skrypt.m_wystartowany = true;
                    Wywolaj(skrypt, "Start");
                }
            }
            // FixedUpdate runs exactly once per frame here, whereas Unity runs it zero or more
            // times per frame to keep a fixed timestep.
            Rozeslij("FixedUpdate");
            KrokFizyki();
            Rozeslij("Update");
            GUI.m_rysunki.Clear();
            // OnGUI is called once per frame with the host's event, whereas Unity calls it once
            // per GUI event, several times a frame.
            Rozeslij("OnGUI");

            foreach (var wpis in m_doZniszczenia.Where(w => w.klatka <= m_klatka).ToList())
            {
                m_doZniszczenia.Remove(wpis);
                Scena.RemoveAll(g => JestPotomkiem(g.transform, wpis.obiekt));
            }
            m_klatka++;
        }

        internal static void Zniszcz(GameObject obiekt, float t)
        {
            m_doZniszczenia.Add((obiekt, m_klatka + (int)Math.Round(t / Time.deltaTime)));
        }

        static bool JestPotomkiem(Transform t, GameObject przodek)
        {
            return t != null && (t.gameObject == przodek || JestPotomkiem(t.parent, przodek));
        }

        // Komponenty typu T na obiektach aktywnych w hierarchii
        static List<T> Aktywne<T>()
        {
            return Scena.Where(g => g.activeInHierarchy).SelectMany(g => g.m_komponenty.OfType<T>()).ToList();
        }

        static void Rozeslij(string metoda)
        {
            foreach (MonoBehaviour skrypt in Aktywne<MonoBehaviour>())
            {
                if (skrypt.m_wystartowany && skrypt.gameObject.activeInHierarchy && Scena.Contains(skrypt.gameObject))
                {
                    Wywolaj(skrypt, metoda);
                }
            }
        }

        static void Wywolaj(MonoBehaviour skrypt, string metoda, params object[] argumenty)
        {
            MethodInfo info = skrypt.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                info?.Invoke(skrypt, argumenty);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
            }
        }

        static void Wyslij(GameObject odbiorca, string metoda, object argument)
        {
            if (odbiorca.activeInHierarchy && Scena.Contains(odbiorca))
            {
                foreach (MonoBehaviour skrypt in odbiorca.m_komponenty.OfType<MonoBehaviour>().ToList())
                {
                    Wywolaj(skrypt, metoda, argument);
                }
            }
        }

        // Ruch cial wedlug predkosci, potem wiadomosci o zetknieciach kolek (wyzwalacze i kolizje)
        static void KrokFizyki()
        {
            foreach (Rigidbody2D cialo in Aktywne<Rigidbody2D>())
            {
                // Bodies move by velocity only and gravityScale is ignored, unlike Unity, where a
                // dynamic body falls under gravity.
                cialo.transform.position = cialo.transform.position + (Vector3)(cialo.velocity * Time.deltaTime);
            }

            List<Collider2D> kolidery = Aktywne<Collider2D>();
            HashSet<(Collider2D, Collider2D)> styki = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < kolidery.Count; i++)
            {
                for (int j = i + 1; j < kolidery.Count; j++)
                {
                    // Any two colliders touch when their circles overlap, with or without a
                    // Rigidbody2D; Unity sends contact messages only when a Rigidbody2D is
                    // involved.
                    if (Vector2.Distance(kolidery[i].transform.position, kolidery[j].transform.position) < kolidery[i].radius + kolidery[j].radius)
                    {
                        styki.Add((kolidery[i], kolidery[j]));
                    }
                }
            }

            foreach ((Collider2D a, Collider2D b) in styki)
            {
                bool nowy = !m_styki.Contains((a, b));
                if (a.isTrigger || b.isTrigger)
                {
                    foreach (string metoda in nowy ? new[] { "OnTriggerEnter2D", "OnTriggerStay2D" } : new[] { "OnTriggerStay2D" })
                    {
                        Wyslij(a.gameObject, metoda, b);
                        Wyslij(b.gameObject, metoda, a);
                    }
                }
                else if (nowy)
                {
                    Wyslij(a.gameObject, "OnCollisionEnter2D", new Collision2D());
                    Wyslij(b.gameObject, "OnCollisionEnter2D", new Collision2D());
                }
            }
            foreach ((Collider2D a, Collider2D b) in m_styki.Where(s => !styki.Contains(s) && (s.Item1.isTrigger || s.Item2.isTrigger)))
            {
                Wyslij(a.gameObject, "OnTriggerExit2D", b);
                Wyslij(b.gameObject, "OnTriggerExit2D", a);
            }
            m_styki = styki;
        }
    }
}
