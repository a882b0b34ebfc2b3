/*
 * Drives the main menu: it switches which UI panel is visible and keeps two files in
 * Application.persistentDataPath, a JSON character save and a BinaryFormatter options file. Start
 * shows only the main buttons, then reads the character save to set the icon and description, or
 * writes a default save when that file is missing. In the same way it loads the four volume
 * sliders from the options file, or writes a file of defaults. The button handlers switch panels,
 * load scenes by build index or quit, and ButtonZapiszZmianyOpcji writes the sliders back to the
 * options file.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.Serialization.Formatters.Binary;
using System.Formats.Nrbf;
using System.IO;
using System;

public class MenuGlowne : MonoBehaviour
{
    public GameObject m_glowneKlawisze;
    public GameObject m_wyborBochatera;
    public GameObject m_wyborKlasy;
    public GameObject m_autorzy;
    public GameObject m_opcje;
    public Slider m_sliderGlosnoscGracza;
    public Slider m_sliderGlosnoscPrzeciwnika;
    public Slider m_sliderGlosnoscPowiadomien;
    public Slider m_sliderGlosnoscInnchObiektow;
    public Image m_ikona;
    public Text m_opis;

    /// <summary>
    /// Panels are reset here so the menu opens on the main buttons, the same panel states that
    /// ButtonPowrot restores.
    /// </summary>
    private void Start()
    {
        m_glowneKlawisze.SetActive(true);
        m_autorzy.SetActive(false);
        m_opcje.SetActive(false);
        m_wyborKlasy.SetActive(false);
        m_wyborBochatera.SetActive(false);

        if (File.Exists(Application.persistentDataPath +
            "/pixelmania.data"))
        {
            FileStream plik = File.Open(Application.persistentDataPath +
                            "/pixelmania.data", FileMode.Open);
            // The save is read whole as one JSON string, the same format UsunPostac writes with
            // JsonUtility.ToJson.
            Dane dane = JsonUtility.FromJson<Dane>(new StreamReader(plik).ReadToEnd());
            plik.Close();
            // For Brak the icon is left unchanged and the player is asked to create a character;
            // the other cases show the class icon and a summary.
            switch (dane.m_klasa)
            {
                case e_clasa.Brak:
                    {
                        m_opis.text = "Create new character";
                        break;
                    }
                case e_clasa.Czarodzej:
                    {
                        // Concatenating the enum value uses its name, so the sprite is looked up
                        // under the class name in the IkonyKlasy resources folder and must be
                        // named to match.
                        m_ikona.overrideSprite = Resources.Load<Sprite>("IkonyKlasy/" + e_clasa.Czarodzej);
                        // Name, level and class joined by commas, e.g. name Player at level 1 as
                        // Czarodzej gives "Player, 1, Czarodzej".
                        m_opis.text = dane.m_nazwaGracza + ", " + dane.m_poziom + ", " + dane.m_klasa;
                        break;
                    }
                case e_clasa.Samurai:
                    {
                        m_ikona.overrideSprite = Resources.Load<Sprite>("IkonyKlasy/" + e_clasa.Samurai);
                        m_opis.text = dane.m_nazwaGracza + ", " + dane.m_poziom + ", " + dane.m_klasa;
                        break;
                    }
                case e_clasa.Ryba:
                    {
                        m_ikona.overrideSprite = Resources.Load<Sprite>("IkonyKlasy/" + e_clasa.Ryba);
                        m_opis.text = dane.m_nazwaGracza + ", " + dane.m_poziom + ", " + dane.m_klasa;
                        break;
                    }
            }
        }
        else
        {
            // A missing save is replaced by a fresh default character with class Brak, so
            // ButtonPostac1 later finds a file to read.
            UsunPostac();
        }

        if (File.Exists(Application.persistentDataPath +
            "/pixelmaniaOpcje.data"))
        {
            FileStream plik = File.Open(Application.persistentDataPath +
                            "/pixelmaniaOpcje.data", FileMode.Open);
            // odczyt samych pol DaneOpcje z pliku BinaryFormattera, bez tworzenia obiektow z pliku
            ClassRecord dane = NrbfDecoder.DecodeClassRecord(plik);
            plik.Close();
            // Each field is fetched by the exact member name BinaryFormatter stored for DaneOpcje,
            // including the m_glosnoscPPrzeciwnikow spelling, so renaming a DaneOpcje field breaks
            // these reads of existing files.
            m_sliderGlosnoscGracza.value = dane.GetSingle("m_glosnoscGracza");
            m_sliderGlosnoscPrzeciwnika.value = dane.GetSingle("m_glosnoscPPrzeciwnikow");
            m_sliderGlosnoscPowiadomien.value = dane.GetSingle("m_glosnoscPowiadomien");
            m_sliderGlosnoscInnchObiektow.value = dane.GetSingle("m_glosnoscInnychObiektow");
        }
        else
        {
            // Defaults are written, but the sliders keep whatever values the scene gives them this
            // time, because the new file is not read back here.
            UtworzPlikOpcji();
        }

    }

    /// <summary>
    /// Resets the character save: File.Create overwrites any existing file, and a default Dane with
    /// class Brak is written as JSON, which Start and ButtonPostac1 treat as no character chosen
    /// yet.
    /// </summary>
    public void UsunPostac()
    {
        // Stworzenie pliku w którym bêd¹ zapisane dane
        FileStream plik = File.Create(Application.persistentDataPath +
                        "/pixelmania.data");

        Dane dane = new Dane();
        // Starting stats: health 200 and mana 100, each with current, maximum and base maximum
        // equal, and level 1 needing 100 EXP.
        dane.m_iloscZdrowia = 200;
        dane.m_maxIloscZdrowia = 200;
        dane.m_maxPodstawoweZdrowie = 200;
        dane.m_iloscMany = 100;
        dane.m_maxIloscMany = 100;
        dane.m_maxPodstawowaIloscMany = 100;
        dane.m_poziom = 1;
        dane.m_iloscEXP = 0;
        dane.m_wymaganaIloscEXP = 100;
        dane.m_zalozonaBron = 0;
        dane.m_zalozonaUmiejetnosc = 0;
        dane.m_zalozonaZbroja = 0;
        dane.m_zalozonyPierscien = 0;
        dane.m_klasa = e_clasa.Brak;
        dane.m_nazwaGracza = "Player";
        dane.m_smoczeMonety = 100000;
        dane.m_slot1 = 0;
        dane.m_slot2 = 0;
        dane.m_slot3 = 0;
        dane.m_slot4 = 0;
        dane.m_slot5 = 0;
        dane.m_slot6 = 0;
        dane.m_slot7 = 0;
        dane.m_slot8 = 0;
        dane.m_slot9 = 0;
        dane.m_slot10 = 0;
        dane.m_slot11 = 0;
        dane.m_slot12 = 0;
        dane.m_slot13 = 0;
        dane.m_slot14 = 0;
        dane.m_slot15 = 0;
        dane.m_slot16 = 0;
        // ustawienie fromatera pliku i zapisanie danych w pliku
        StreamWriter podajnikDanych = new StreamWriter(plik);
        // JsonUtility.ToJson writes the public fields of Dane; closing the writer flushes its
        // buffered text into the file.
        podajnikDanych.Write(JsonUtility.ToJson(dane));
        podajnikDanych.Close();

        // Zamkniecie pliku
        plik.Close();
    }

    public void ButtonGraj()
    {
        m_glowneKlawisze.SetActive(false);
        m_wyborBochatera.SetActive(true);
        
    }

    public void ButtonAutorzy()
    {
        m_glowneKlawisze.SetActive(false);
        m_autorzy.SetActive(true);       
    }

    public void ButtonOpcje()
    {
        m_glowneKlawisze.SetActive(false);
        m_opcje.SetActive(true);
    }

    /// <summary>
    /// Returns to the main buttons from any sub-panel by hiding every other panel, without tracking
    /// which one was open.
    /// </summary>
    public void ButtonPowrot()
    {
        m_glowneKlawisze.SetActive(true);
        m_autorzy.SetActive(false);
        m_opcje.SetActive(false);
        m_wyborKlasy.SetActive(false);
        m_wyborBochatera.SetActive(false);
    }

    /// <summary>
    /// Indices are build-settings scene indices; scene 1 is also the one ButtonPostac1 loads for a
    /// saved Czarodzej.
    /// </summary>
    public void ButtonKlasaCzarodziej()
    {
        Application.LoadLevel(1);
    }

    public void ButtonKlasaSamurai()
    {
        Application.LoadLevel(2);
    }

    /// <summary>
    /// Routes the single save: class Brak opens class selection, Czarodzej loads scene 1, and
    /// Samurai and Ryba load scene 2. With no save file nothing happens, though Start creates one
    /// when it is missing.
    /// </summary>
    public void ButtonPostac1()
    {
        if (File.Exists(Application.persistentDataPath +
            "/pixelmania.data"))
        {
            FileStream plik = File.Open(Application.persistentDataPath +
                            "/pixelmania.data", FileMode.Open);
            Dane dane = JsonUtility.FromJson<Dane>(new StreamReader(plik).ReadToEnd());
            plik.Close();
            switch(dane.m_klasa)
            {
                case e_clasa.Brak:
                    {
                        m_wyborKlasy.SetActive(true);
                        m_wyborBochatera.SetActive(false);
                        break;
                    }
                case e_clasa.Czarodzej:
                    {
                        Application.LoadLevel(1);
                        break;
                    }
                case e_clasa.Samurai:
                    {
                        Application.LoadLevel(2);
                        break;
                    }
                case e_clasa.Ryba:
                    {
                        Application.LoadLevel(2);
                        break;
                    }
            }
            
        }
    }

    public void ButtonWyjdz()
    {
        Application.Quit();
    }

    /// <summary>
    /// Stores the current slider values with BinaryFormatter; Start reads them back with
    /// NrbfDecoder by field name, so DaneOpcje and those name strings must change together.
    /// </summary>
    public void ButtonZapiszZmianyOpcji()
    {
        // Stworzenie pliku w którym bêd¹ zapisane dane
        FileStream plik = File.Create(Application.persistentDataPath +
                        "/pixelmaniaOpcje.data");
        DaneOpcje dane = new DaneOpcje();
        dane.m_glosnoscGracza = m_sliderGlosnoscGracza.value;
        dane.m_glosnoscPPrzeciwnikow = m_sliderGlosnoscPrzeciwnika.value;
        dane.m_glosnoscPowiadomien = m_sliderGlosnoscPowiadomien.value;
        dane.m_glosnoscInnychObiektow = m_sliderGlosnoscInnchObiektow.value;
        BinaryFormatter formater = new BinaryFormatter();
        formater.Serialize(plik, dane);
        plik.Close();
    }
    /// <summary>
    /// Writes the default options file with every volume at 75; Start calls it when the file is
    /// absent.
    /// </summary>
    public void UtworzPlikOpcji()
    {
        // Stworzenie pliku w którym bêd¹ zapisane dane
        FileStream plik = File.Create(Application.persistentDataPath +
                        "/pixelmaniaOpcje.data");
        DaneOpcje dane = new DaneOpcje();
        dane.m_glosnoscGracza = 75;
        dane.m_glosnoscPPrzeciwnikow = 75;
        dane.m_glosnoscPowiadomien = 75;
        dane.m_glosnoscInnychObiektow = 75;
        BinaryFormatter formater = new BinaryFormatter();
        formater.Serialize(plik, dane);

        // Zamkniecie pliku
        plik.Close();
    }
}

/// <summary>
/// Serializable is needed for BinaryFormatter to write this class, and its field names are the keys
/// Start passes to GetSingle.
/// </summary>
[Serializable]
public class DaneOpcje
{
    public float m_glosnoscGracza;
    public float m_glosnoscPPrzeciwnikow;
    public float m_glosnoscPowiadomien;
    public float m_glosnoscInnychObiektow;
}
