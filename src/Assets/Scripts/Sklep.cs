/*
 * Shop behaviour: while m_czyStoiPrzySklepie is set, pressing E toggles the offer display and
 * swaps the shared "TextKomunikat" prompt between empty and m_komunikatUruchomSklep. Start fills
 * four offers from fixed database indices. OnGUI draws a tooltip at the mouse whenever
 * m_wyswietlaniyOpis is non-null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Sklep : MonoBehaviour
{
    Ekwipunek m_ekwipunek;

    public int m_ilsocSlotowX, m_ilsocSlotowY;
    public bool m_pokazacOferty;
    bool m_czyStoiPrzySklepie;
    public string m_komunikatUruchomSklep;
    public GUISkin m_guiSkin;
    public GameObject m_komunikat;
    public List<Przedmiot> m_oferty = new List<Przedmiot>();
    string m_wyswietlaniyOpis;
    bool m_czyPrzeciaganyPrzedmiot;
    public Przedmiot m_przeciaganyPrzemiot;
    public int m_popredniSlot;

    private void Start()
    {
        m_ekwipunek = GetComponent<Ekwipunek>();
        m_komunikat = GameObject.Find("TextKomunikat");

        m_ilsocSlotowX = 4;
        m_ilsocSlotowY = 1;

        // These are index assignments, so m_oferty must already hold at least four entries, for
        // example set in the Inspector; otherwise this throws. Each entry refers to the same
        // database object, not a copy.
        m_oferty[0] = BazaPrzedmiotow.m_listaPrzedmiotow[1];
        m_oferty[1] = BazaPrzedmiotow.m_listaPrzedmiotow[2];
        m_oferty[2] = BazaPrzedmiotow.m_listaPrzedmiotow[3];
        m_oferty[3] = BazaPrzedmiotow.m_listaPrzedmiotow[9];
    }

    private void Update()
    {
        m_wyswietlaniyOpis = null;

        if (Input.GetKeyDown(KeyCode.E) && m_czyStoiPrzySklepie)
        {
            // When the offers are shown the prompt is cleared, and when they are hidden it is
            // restored.
            m_pokazacOferty = !m_pokazacOferty;

            if (m_pokazacOferty)
            {
                m_komunikat.GetComponent<Text>().text = null;
            }
            else
            {
                m_komunikat.GetComponent<Text>().text = m_komunikatUruchomSklep;
            }
        }                
    }

    private void OnGUI()
    {
        if (m_wyswietlaniyOpis != null)
        {
            Vector2 mousePos = Event.current.mousePosition;
            GUI.Box(new Rect(mousePos.x, Event.current.mousePosition.y, 150, 200), m_wyswietlaniyOpis, m_guiSkin.GetStyle("Opis"));
        }
    }
}
