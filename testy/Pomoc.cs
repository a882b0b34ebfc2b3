using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Silnik trzyma stan statyczny (scena, wejscie): testy ida po kolei
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Wspolna pomoc testow: swiezy folder zapisu, sceny gospodarza i jego linie wejscia
public abstract class Pomoc : IDisposable
{
    protected readonly string m_folder = Directory.CreateTempSubdirectory().FullName;

    protected Pomoc()
    {
        Application.persistentDataPath = m_folder;
        Silnik.Wyjscie = false;
        Input.m_wcisniete.Clear();
    }

    public void Dispose() => Directory.Delete(m_folder, true);

    protected static void Wpisz(params string[] linie)
    {
        foreach (string linia in linie)
        {
            Gospodarz.Wykonaj(linia);
        }
    }

    protected static List<string> Ekran => Gospodarz.Ekran();
    protected static T Z<T>(string obiekt) => GameObject.Find(obiekt).GetComponent<T>();
    protected static Transform Gracz => GameObject.Find("Gracz").transform;
    protected static Ekwipunek Ekwipunek => Z<Ekwipunek>("Gracz");
    protected static List<Przedmiot> Posiadane => Ekwipunek.m_listaPosiadanychPrzedmiotow;
    protected static int Ile(string nazwa) => Silnik.Scena.Count(g => g.name == nazwa);
    protected Dane Zapis => JsonUtility.FromJson<Dane>(File.ReadAllText(m_folder + "/pixelmania.data"));

    // Menu tworzy zapis; zmieniona postac (domyslnie Samurai) wraca do gry przyciskiem ButtonPostac1
    protected void Graj(Action<Dane> zmiana = null)
    {
        Gospodarz.ZaladujScene(0);
        Dane dane = Zapis;
        dane.m_klasa = e_clasa.Samurai;
        zmiana?.Invoke(dane);
        File.WriteAllText(m_folder + "/pixelmania.data", JsonUtility.ToJson(dane));
        Wpisz("klik ButtonGraj", "klik ButtonPostac1");
    }
}
