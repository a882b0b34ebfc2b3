/*
 * Saves the player's state as JSON in one file under Application.persistentDataPath. Dane is a
 * flat snapshot of that state. Zapisz fills it from the components on m_gracz (health, mana,
 * level, equipment, class, name, coins) and writes it to the file. Wczytaj reads the file back
 * into the same components. UsunPostac overwrites the file with a starting character and leaves
 * the live components alone. Wczytaj runs from Start, so each scene begins with the saved state,
 * and ZdrowieGracza calls Zapisz on its autosave timer and UsunPostac on death.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

/// <summary>
/// JsonUtility writes each public field by name. After FromJson, a field missing from an older file
/// keeps its default (0, or null for the string), and renaming a field has the same effect on
/// existing saves.
/// </summary>
[System.Serializable]
public class Dane //Klasa przechowujaca informacje o grze
{
    public float m_iloscZdrowia;
    public float m_maxIloscZdrowia;
    public float m_maxPodstawoweZdrowie;

    public float m_iloscMany;
    public float m_maxIloscMany;
    public float m_maxPodstawowaIloscMany;

    public int m_poziom;
    public float m_iloscEXP;
    public float m_wymaganaIloscEXP;

    /// <summary>
    /// JsonUtility stores enums as their integer value, so reordering the members of e_clasa
    /// changes which class an existing save loads.
    /// </summary>
    public e_clasa m_klasa;
    public string m_nazwaGracza;

    public int m_smoczeMonety;

    /// <summary>
    /// Item ids of the equipped slots, taken from m_listaZalozonychPrzedmiotow indices 0 to 3 in
    /// field order.
    /// </summary>
    public int m_zalozonaBron;
    public int m_zalozonaUmiejetnosc;
    public int m_zalozonaZbroja;
    public int m_zalozonyPierscien;

    /// <summary>
    /// One id per owned-item slot, with m_slot1 to m_slot16 matching m_listaPosiadanychPrzedmiotow
    /// indices 0 to 15. That list needs at least 16 entries for Zapisz and Wczytaj to index it.
    /// </summary>
    public int m_slot1;
    public int m_slot2;
    public int m_slot3;
    public int m_slot4;
    public int m_slot5;
    public int m_slot6;
    public int m_slot7;
    public int m_slot8;
    public int m_slot9;
    public int m_slot10;
    public int m_slot11;
    public int m_slot12;
    public int m_slot13;
    public int m_slot14;
    public int m_slot15;
    public int m_slot16;
}
public class ZapisywanieStanuGry : MonoBehaviour
{
    /// <summary>
    /// Player object whose ZdrowieGracza, Mana, Poziom, Ekwipunek and PlayerController components
    /// Zapisz reads and Wczytaj writes.
    /// </summary>
    public GameObject m_gracz;

    void Start()
    {
        // Runs at scene start, so saved values replace whatever the scene set on the player. With
        // no file, the scene values stay until the first autosave writes them out.
        Wczytaj(); //Wczytanie pliku z zapisanymi danymi
    }

    public void Zapisz() //Funkcja zapisujaca stan gry do pliku
    {
        // File.Create truncates an existing save, so each call replaces the whole previous state
        // instead of merging with it.
        FileStream graPlik = File.Create(Application.persistentDataPath + "/pixelmania.data"); //Tworzy plik z zapisem

        Dane dane = new Dane(); //Nowa klasa przechowujaca informacje o grze
        dane.m_iloscZdrowia = m_gracz.GetComponent<ZdrowieGracza>().m_zdrowie; //Zapisuje wszystkie informacje do klasy
        dane.m_maxIloscZdrowia = m_gracz.GetComponent<ZdrowieGracza>().m_maxZdrowie;
        dane.m_maxPodstawoweZdrowie = m_gracz.GetComponent<ZdrowieGracza>().m_podstawoweMaxZdrowie;

        dane.m_iloscMany = m_gracz.GetComponent<Mana>().m_iloscMany;
        dane.m_maxIloscMany = m_gracz.GetComponent<Mana>().m_iloscMaksymalnaMany;
        dane.m_maxPodstawowaIloscMany = m_gracz.GetComponent<Mana>().m_podstawowaIloscMaksymalnaMany;

        dane.m_poziom = m_gracz.GetComponent<Poziom>().m_poziom;
        dane.m_iloscEXP = m_gracz.GetComponent<Poziom>().m_iloscEXP;
        dane.m_wymaganaIloscEXP = m_gracz.GetComponent<Poziom>().m_wymaganyEXP;

        // Only each item's m_id is kept. Wczytaj turns it back into an item by using it as an
        // index into BazaPrzedmiotow.m_listaPrzedmiotow.
        dane.m_zalozonaBron = m_gracz.GetComponent<Ekwipunek>().m_listaZalozonychPrzedmiotow[0].m_id;
        dane.m_zalozonaUmiejetnosc = m_gracz.GetComponent<Ekwipunek>().m_listaZalozonychPrzedmiotow[1].m_id;
        dane.m_zalozonaZbroja = m_gracz.GetComponent<Ekwipunek>().m_listaZalozonychPrzedmiotow[2].m_id;
        dane.m_zalozonyPierscien = m_gracz.GetComponent<Ekwipunek>().m_listaZalozonychPrzedmiotow[3].m_id;

        dane.m_klasa = m_gracz.GetComponent<PlayerController>().m_klasa;
        dane.m_nazwaGracza = m_gracz.GetComponent<PlayerController>().m_nazwaGracza;

        dane.m_smoczeMonety = m_gracz.GetComponent<Ekwipunek>().m_iloscSmoczychMonet;

        dane.m_slot1 = m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[0].m_id;
        dane.m_slot2 = m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[1].m_id;
        dane.m_slot3 = m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[2].m_id;
        dane.m_slot4 = m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[3].m_id;
        dane.m_slot5 = m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[4].m_id;
        dane.m_slot6 = m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[5].m_id;
        dane.m_slot7 = m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[6].m_id;
        dane.m_slot8 = m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[7].m_id;
        dane.m_slot9 = m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[8].m_id;
        dane.m_slot10 = m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[9].m_id;
        dane.m_slot11 = m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[10].m_id;
        dane.m_slot12 = m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[11].m_id;
        dane.m_slot13 = m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[12].m_id;
        dane.m_slot14 = m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[13].m_id;
        dane.m_slot15 = m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[14].m_id;
        dane.m_slot16 = m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[15].m_id;

        StreamWriter podajnikDanych = new StreamWriter(graPlik); //Inicjuje podajnik danych
        podajnikDanych.Write(JsonUtility.ToJson(dane)); //Zapisuje dane do pliku
        // Closing the writer flushes the buffered JSON into graPlik; without it the file could
        // stay empty or partial.
        podajnikDanych.Close();
        graPlik.Close(); //Zamyka plik

        Debug.Log("Zapisano"); //Informuje o zapisie w konsoli
    }

    public void Wczytaj() //Funkcja wczytujaca stan gry z pliku
    {
        // With no save file, the player keeps the values the scene gave it.
        if (File.Exists(Application.persistentDataPath + "/pixelmania.data")) //Jezeli dany plik istnieje
        {
            FileStream graPlik = File.Open(Application.persistentDataPath + "/pixelmania.data", FileMode.Open); //Otwiera plik
            StreamReader podajnikDanych = new StreamReader(graPlik); //Podajnik danych
            Dane dane = JsonUtility.FromJson<Dane>(podajnikDanych.ReadToEnd()); //Tworzy klasę danych na podstawie zawartości pliku
            podajnikDanych.Close();
            graPlik.Close(); //Zamyka plik

            m_gracz.GetComponent<ZdrowieGracza>().m_zdrowie = dane.m_iloscZdrowia; //Wczytuje informacje
            m_gracz.GetComponent<ZdrowieGracza>().m_podstawoweMaxZdrowie = dane.m_maxPodstawoweZdrowie;
            // ZdrowieGracza.Update rebuilds m_maxZdrowie every frame from m_podstawoweMaxZdrowie
            // plus Statystyki. The loaded maximum therefore lasts one frame, and the base value is
            // what carries over.
            m_gracz.GetComponent<ZdrowieGracza>().m_maxZdrowie = dane.m_maxIloscZdrowia;

            m_gracz.GetComponent<Mana>().m_iloscMany = dane.m_iloscMany;
            m_gracz.GetComponent<Mana>().m_podstawowaIloscMaksymalnaMany = dane.m_maxPodstawowaIloscMany;
            m_gracz.GetComponent<Mana>().m_iloscMaksymalnaMany= dane.m_maxIloscMany;

            m_gracz.GetComponent<Poziom>().m_poziom = dane.m_poziom;
            m_gracz.GetComponent<Poziom>().m_iloscEXP = dane.m_iloscEXP;
            m_gracz.GetComponent<Poziom>().m_wymaganyEXP = dane.m_wymaganaIloscEXP;

            m_gracz.GetComponent<PlayerController>().m_nazwaGracza = dane.m_nazwaGracza;
            // UsunPostac writes e_clasa.Brak, so after a death the class already set on
            // PlayerController is kept instead of being cleared.
            if (dane.m_klasa != e_clasa.Brak) //Nowa postac ma jeszcze klase sceny
            {
                m_gracz.GetComponent<PlayerController>().m_klasa = dane.m_klasa;
            }

            m_gracz.GetComponent<Ekwipunek>().m_iloscSmoczychMonet = dane.m_smoczeMonety;

            // Each stored id is used directly as a list index, so an item loads back as itself
            // only when the entry at index k has m_id k. Id 0 selects the first entry, which
            // UsunPostac writes for every slot.
            m_gracz.GetComponent<Ekwipunek>().m_listaZalozonychPrzedmiotow[0] = BazaPrzedmiotow.m_listaPrzedmiotow[dane.m_zalozonaBron];
            m_gracz.GetComponent<Ekwipunek>().m_listaZalozonychPrzedmiotow[1] = BazaPrzedmiotow.m_listaPrzedmiotow[dane.m_zalozonaUmiejetnosc];
            m_gracz.GetComponent<Ekwipunek>().m_listaZalozonychPrzedmiotow[2] = BazaPrzedmiotow.m_listaPrzedmiotow[dane.m_zalozonaZbroja];
            m_gracz.GetComponent<Ekwipunek>().m_listaZalozonychPrzedmiotow[3] = BazaPrzedmiotow.m_listaPrzedmiotow[dane.m_zalozonyPierscien];

            m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[0] = BazaPrzedmiotow.m_listaPrzedmiotow[dane.m_slot1];
            m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[1] = BazaPrzedmiotow.m_listaPrzedmiotow[dane.m_slot2];
            m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[2] = BazaPrzedmiotow.m_listaPrzedmiotow[dane.m_slot3];
            m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[3] = BazaPrzedmiotow.m_listaPrzedmiotow[dane.m_slot4];
            m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[4] = BazaPrzedmiotow.m_listaPrzedmiotow[dane.m_slot5];
            m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[5] = BazaPrzedmiotow.m_listaPrzedmiotow[dane.m_slot6];
            m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[6] = BazaPrzedmiotow.m_listaPrzedmiotow[dane.m_slot7];
            m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[7] = BazaPrzedmiotow.m_listaPrzedmiotow[dane.m_slot8];
            m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[8] = BazaPrzedmiotow.m_listaPrzedmiotow[dane.m_slot9];
            m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[9] = BazaPrzedmiotow.m_listaPrzedmiotow[dane.m_slot10];
            m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[10] = BazaPrzedmiotow.m_listaPrzedmiotow[dane.m_slot11];
            m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[11] = BazaPrzedmiotow.m_listaPrzedmiotow[dane.m_slot12];
            m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[12] = BazaPrzedmiotow.m_listaPrzedmiotow[dane.m_slot13];
            m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[13] = BazaPrzedmiotow.m_listaPrzedmiotow[dane.m_slot14];
            m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[14] = BazaPrzedmiotow.m_listaPrzedmiotow[dane.m_slot15];
            m_gracz.GetComponent<Ekwipunek>().m_listaPosiadanychPrzedmiotow[15] = BazaPrzedmiotow.m_listaPrzedmiotow[dane.m_slot16];
        }
    }

    /// <summary>
    /// Writes a starting character to the save file and leaves the live components untouched, so
    /// the reset only shows at the next Wczytaj. ZdrowieGracza calls this on death and stops
    /// autosaving while its death canvas is active, which keeps this file from being replaced by
    /// the dead character's stats.
    /// </summary>
    public void UsunPostac() //Funkcja usuwajaca postac
    {
        FileStream graPlik = File.Create(Application.persistentDataPath + "/pixelmania.data"); //Tworzy plik z zapisem

        Dane dane = new Dane(); //Nowa klasa przechowujaca informacje o grze

        // Current and maximum values are equal, so the new character starts full: 200/200 health
        // and 100/100 mana.
        dane.m_iloscZdrowia = 200; //Zapisuje wszystkie informacje do klasy
        dane.m_maxIloscZdrowia = 200;
        dane.m_maxPodstawoweZdrowie = 200;

        dane.m_iloscMany = 100;
        dane.m_maxIloscMany = 100;
        dane.m_maxPodstawowaIloscMany = 100;

        // Level 1 with 0 of the 100 experience needed.
        dane.m_poziom = 1;
        dane.m_iloscEXP = 0;
        dane.m_wymaganaIloscEXP = 100;

        // Id 0 in every equipped and owned slot; Wczytaj maps each one to the first
        // BazaPrzedmiotow entry.
        dane.m_zalozonaBron = 0;
        dane.m_zalozonaUmiejetnosc = 0;
        dane.m_zalozonaZbroja = 0;
        dane.m_zalozonyPierscien = 0;

        // Brak makes Wczytaj keep the class PlayerController already has.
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

        StreamWriter podajnikDanych = new StreamWriter(graPlik); //Inicjuje podajnik danych
        podajnikDanych.Write(JsonUtility.ToJson(dane)); //Zapisuje dane do pliku
        podajnikDanych.Close();
        graPlik.Close(); //Zamyka plik
    }
}
