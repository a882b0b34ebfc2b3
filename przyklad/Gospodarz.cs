/*
 * Drives the game from the console: each line of standard input is either a command or the input
 * for one or more frames. A command clicks a method, types into a field, sets a slider or prints
 * the screen. For frames, the host writes keys and mouse positions into Input and Event.current,
 * then asks Silnik to run them. It switches scenes whenever a script leaves a request in
 * Silnik.ZadanaScena. Scene 0 is the menu, and every other number builds the game map. Ekran turns
 * the live scene and the last frame's GUI drawings into text lines.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Gospodarz robi czesc Unity: laduje sceny, gra jedna klatke na linie wejscia i wypisuje ekran
public static class Gospodarz
{
    public static void Main(string[] args)
    {
        Application.persistentDataPath = args.Length > 0 ? args[0] : Directory.GetCurrentDirectory();
        ZaladujScene(0);
        string linia;
        // The loop stops at the end of input or once a script calls Application.Quit.
        while (!Silnik.Wyjscie && (linia = Console.ReadLine()) != null)
        {
            Wykonaj(linia);
        }
    }

    public static void ZaladujScene(int numer)
    {
        Silnik.Wyczysc();
        Console.WriteLine("[scena] " + numer);
        if (numer == 0)
        {
            Sceny.Menu();
        }
        else
        {
            // Only 1 gives Czarodzej; 2 or any other non-zero number gives Samurai.
            Sceny.Gra(numer == 1 ? e_clasa.Czarodzej : e_clasa.Samurai);
        }
        // Running one frame straight away makes the new scripts run Start before the next input
        // line arrives.
        Silnik.WykonajKlatke();
    }

    // Jedna linia wejscia: polecenie albo klawisze jednej klatki (xN na koncu: N klatek)
    public static void Wykonaj(string linia)
    {
        string[] slowa = linia.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (slowa.FirstOrDefault())
        {
            case "klik":
                // This picks the first active component that has a public method of that name; an
                // unknown name does nothing. Invoke passes no arguments, so only parameterless
                // methods can be clicked.
                MonoBehaviour przycisk = Silnik.Scena.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>())
                    .FirstOrDefault(k => k.GetType().GetMethod(slowa[1]) != null);
                przycisk?.GetType().GetMethod(slowa[1]).Invoke(przycisk, null);
                break;
            case "wpisz":
                GameObject.Find(slowa[1]).GetComponent<InputField>().text = string.Join(" ", slowa.Skip(2));
                break;
            case "suwak":
                GameObject.Find(slowa[1]).GetComponent<Slider>().value = float.Parse(slowa[2], CultureInfo.InvariantCulture);
                break;
            case "ekran":
                Ekran().ForEach(Console.WriteLine);
                break;
            default:
                // A last word like x3 runs three frames, e.g. "E x3" holds E in all three; without
                // it, one frame runs.
                int klatki = slowa.Length > 0 && slowa[^1].StartsWith('x') ? int.Parse(slowa[^1].Substring(1)) : 1;
                // This replaces the previous line's keys, so a key that is not listed again counts
                // as released.
                Input.m_wcisniete = slowa.Where(s => Enum.TryParse(s, out KeyCode _)).Select(Enum.Parse<KeyCode>).ToHashSet();
                Event.current.type = slowa.Contains("MouseDrag") ? EventType.MouseDrag : slowa.Contains("MouseUp") ? EventType.MouseUp : EventType.Repaint;
                foreach (string[] xy in slowa.Where(s => s.StartsWith('@')).Select(s => s.Substring(1).Split(',')))
                {
                    Input.UstawMysz(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
                }
                // Stops early once a scene change or quit is requested, so no further frames run
                // in the old scene.
                for (int i = 0; i < klatki && Silnik.ZadanaScena == null && !Silnik.Wyjscie; i++)
                {
                    Silnik.WykonajKlatke();
                }
                break;
        }
        // Checked after every kind of line, so a klik that loads a level switches scenes too;
        // ZaladujScene clears the request through Silnik.Wyczysc.
        if (Silnik.ZadanaScena is int scena)
        {
            ZaladujScene(scena);
        }
    }

    // Co widac na ekranie: teksty, obrazy, suwaki i pola UI, rysunki GUI z ostatniej klatki i obiekty swiata
    public static List<string> Ekran()
    {
        List<string> wiersze = new List<string>();
        foreach (GameObject g in Silnik.Scena.Where(g => g.activeInHierarchy))
        {
            Transform korzen = g.transform;
            // The root decides below whether an object without a UI component is listed: roots
            // named Canvas... hide their plain panels.
            while (korzen.parent != null)
            {
                korzen = korzen.parent;
            }
            if (g.GetComponent<Text>() is Text tekst)
            {
                wiersze.Add($"{g.name}: {tekst.text}");
            }
            else if (g.GetComponent<Image>() is Image obraz)
            {
                wiersze.Add(FormattableString.Invariant($"{g.name}: {obraz.fillAmount:0.00} {obraz.overrideSprite?.name}"));
            }
            else if (g.GetComponent<Slider>() is Slider suwak)
            {
                wiersze.Add(FormattableString.Invariant($"{g.name}: {suwak.value}"));
            }
            else if (g.GetComponent<InputField>() is InputField pole)
            {
                wiersze.Add($"{g.name}: [{pole.text}]");
            }
            else if (!korzen.gameObject.name.StartsWith("Canvas"))
            {
                // World objects show their name, position and any TextMesh text, e.g. Gracz (0.00,
                // 0.00, 0.00); TrimEnd drops the trailing space when there is no text.
                wiersze.Add($"{g.name} {g.transform.position} {g.GetComponent<TextMesh>()?.text}".TrimEnd());
            }
        }
        // These drawings come from the last frame's OnGUI calls, because Silnik clears the list
        // each frame before OnGUI.
        wiersze.AddRange(GUI.m_rysunki);
        return wiersze;
    }
}
