/*
 * Lets the player pick up ground objects tagged "Worek" with the E key. Trigger callbacks record
 * the object in range and set a can-pick-up flag. OnGUI then draws that item's icon in a fixed
 * slot, with a hover tooltip built from BazaPrzedmiotow, using the item's m_id as the list index.
 * When E is pressed, Update first tries to add the item to an unfilled stack of the same id in the
 * Ekwipunek list. If that fails, it fills the first empty slot (id 0) with a new Przedmiot copied
 * from the database entry. A successful pickup destroys the ground object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Podnoszenie : MonoBehaviour
{
    Ekwipunek m_ekwipunek;
    [HideInInspector]
    public GameObject m_obiektPodnoszony;
    Text m_komunikat;
    public string m_trescKomunikatu;
    public bool m_czyMoznaPodniesc;
    bool m_czyStakowac;
    int m_slotyX, m_slotyY;
    public GUISkin m_guiSkin;
    /// <summary>
    /// Holds the tooltip text for the current frame. Update clears it, and OnGUI sets it again
    /// while the mouse is over the slot.
    /// </summary>
    public string m_wyswietlaniyOpis;

    private void Start()
    {
        m_wyswietlaniyOpis = null;
        m_ekwipunek = GetComponent<Ekwipunek>();
        // Looks up the prompt text by object name. Sklep writes to the same "TextKomunikat"
        // object.
        m_komunikat = GameObject.Find("TextKomunikat").GetComponent<Text>();
        m_czyStakowac = true;
    }

    private void OnGUI()
    {              
        if (m_czyMoznaPodniesc)
        {
            // This runs before the tooltip check below, so a description set during this OnGUI
            // call is drawn in the same pass.
            WyswietlIkonePrzedmotu();
        }

        if (m_wyswietlaniyOpis != null)
        {
            Vector2 mousePos = Event.current.mousePosition;
            GUI.Box(new Rect(mousePos.x, Event.current.mousePosition.y, 150, 200), m_wyswietlaniyOpis, m_guiSkin.GetStyle("Opis"));
        }
    }

    void WyswietlIkonePrzedmotu()
    {
        int i = m_obiektPodnoszony.GetComponent<PodnoszonyPrzedimot>().m_id;
        // The slot is placed from screen fractions: x = 0.325 of the width, y = 3% of the height,
        // size 7% × 12%. On a 1920×1080 screen that gives x 624, y 32.4, width 134.4, height
        // 129.6.
        Rect slot = new Rect(Screen.width * 0.25f + Screen.width * 0.075f, Screen.height * 0.03f, Screen.width * 0.07f, Screen.height * 0.12f);
        GUI.Box(slot, string.Empty, m_guiSkin.GetStyle("SlotEQ"));
        GUI.DrawTexture(slot, BazaPrzedmiotow.m_listaPrzedmiotow[i].m_ikona);

        if (slot.Contains(Event.current.mousePosition))
        {
            m_wyswietlaniyOpis = "<color=#153312>" + BazaPrzedmiotow.m_listaPrzedmiotow[i].m_nazwa + "</color>\n<color=#132E33>" +
                BazaPrzedmiotow.m_listaPrzedmiotow[i].m_opis + "</color>\n";

            // Each stat line is appended only when its value is positive, so zero and negative
            // stats are left out of the tooltip.
            if (BazaPrzedmiotow.m_listaPrzedmiotow[i].m_minDMG > 0)
                m_wyswietlaniyOpis += "<color=#7A7926>Min DMG: " + BazaPrzedmiotow.m_listaPrzedmiotow[i].m_minDMG + "</color>\n";
            if (BazaPrzedmiotow.m_listaPrzedmiotow[i].m_maxDMG > 0)
                m_wyswietlaniyOpis += "<color=#7A7926>Max DMG: " + BazaPrzedmiotow.m_listaPrzedmiotow[i].m_maxDMG + "</color>\n";
            if (BazaPrzedmiotow.m_listaPrzedmiotow[i].m_pancerz > 0)
                m_wyswietlaniyOpis += "<color=#7A7926>Def: " + BazaPrzedmiotow.m_listaPrzedmiotow[i].m_pancerz + "</color>\n";
            if (BazaPrzedmiotow.m_listaPrzedmiotow[i].m_predkosc > 0)
                m_wyswietlaniyOpis += "<color=#7A7926>Speed: " + BazaPrzedmiotow.m_listaPrzedmiotow[i].m_predkosc + "</color>\n";
            if (BazaPrzedmiotow.m_listaPrzedmiotow[i].m_predkoscAtaku > 0)
                m_wyswietlaniyOpis += "<color=#7A7926>Att Speed: " + BazaPrzedmiotow.m_listaPrzedmiotow[i].m_predkoscAtaku + "</color>\n";
            if (BazaPrzedmiotow.m_listaPrzedmiotow[i].m_predkoscOdnawianiaMany > 0)
                m_wyswietlaniyOpis += "<color=#7A7926>Mana regen: " + BazaPrzedmiotow.m_listaPrzedmiotow[i].m_predkoscOdnawianiaMany + "</color>\n";
            if (BazaPrzedmiotow.m_listaPrzedmiotow[i].m_predkoscOdnawianiaZdrowia > 0)
                m_wyswietlaniyOpis += "<color=#7A7926>HP regen: " + BazaPrzedmiotow.m_listaPrzedmiotow[i].m_predkoscOdnawianiaZdrowia + "</color>\n";
            if (BazaPrzedmiotow.m_listaPrzedmiotow[i].m_sila > 0)
                m_wyswietlaniyOpis += "<color=#7A7926>Strenght: " + BazaPrzedmiotow.m_listaPrzedmiotow[i].m_sila + "</color>\n";
            if (BazaPrzedmiotow.m_listaPrzedmiotow[i].m_dodatkowaMana > 0)
                m_wyswietlaniyOpis += "<color=#7A7926>Mana: " + BazaPrzedmiotow.m_listaPrzedmiotow[i].m_dodatkowaMana + "</color>\n";
            if (BazaPrzedmiotow.m_listaPrzedmiotow[i].m_dodatkoweZdrowie > 0)
                m_wyswietlaniyOpis += "<color=#7A7926>HP: " + BazaPrzedmiotow.m_listaPrzedmiotow[i].m_dodatkoweZdrowie + "</color>\n";
            if (BazaPrzedmiotow.m_listaPrzedmiotow[i].m_cenaSprzedarzy > 0)
                m_wyswietlaniyOpis += "<color=#7A7926>Sell cost: " + BazaPrzedmiotow.m_listaPrzedmiotow[i].m_cenaSprzedarzy + "</color>\n";
        }
        else if (slot.Contains(Event.current.mousePosition) && BazaPrzedmiotow.m_listaPrzedmiotow[i].m_id == 0)
        {
            m_wyswietlaniyOpis = null;
        }
    }

        void Update ()
    {
        // Clearing here each frame means the tooltip disappears unless OnGUI finds the mouse over
        // the slot again.
        m_wyswietlaniyOpis = null;
		if(m_czyMoznaPodniesc && Input.GetKeyDown(KeyCode.E))
        {
            int numerPrzedmiotu = m_obiektPodnoszony.GetComponent<PodnoszonyPrzedimot>().m_id;
            // Setting the flag to true forces the stacking pass to run. After the loop, the flag
            // stays true only if a stack was incremented, because each slot that doesn't match
            // resets it to false. With an empty inventory list the flag stays true, both passes do
            // nothing, and the object stays on the ground.
            m_czyStakowac = true;
            if (m_czyStakowac)
            {
                for (int i = 0; i < m_ekwipunek.m_listaPosiadanychPrzedmiotow.Count; i++)
                {
                    // A slot counts only if its id matches and its current count is below its
                    // maximum, so full stacks are skipped in favour of later slots.
                    if(numerPrzedmiotu == m_ekwipunek.m_listaPosiadanychPrzedmiotow[i].m_id && m_obiektPodnoszony != null && 
                        m_ekwipunek.m_listaPosiadanychPrzedmiotow[i].m_iloscWStaku < m_ekwipunek.m_listaPosiadanychPrzedmiotow[i].m_maxIloscWStaku)
                    {
                        m_ekwipunek.m_listaPosiadanychPrzedmiotow[i].m_iloscWStaku++;
                        Destroy(m_obiektPodnoszony);
                        m_obiektPodnoszony = null;
                        m_czyMoznaPodniesc = false;
                        m_czyStakowac = true;
                        break;
                    }
                    else
                    {
                        m_czyStakowac = false;
                    }
                }
            }
            if (!m_czyStakowac)
            {
                for (int i = 0; i < m_ekwipunek.m_listaPosiadanychPrzedmiotow.Count; i++)
                {
                    // The loop has no break, but the target is set to null once the item is
                    // placed. That makes the null check fail for every later empty slot, so only
                    // the first slot with id 0 is filled. If there is no empty slot, nothing
                    // changes and the object remains.
                    if(m_ekwipunek.m_listaPosiadanychPrzedmiotow[i].m_id == 0 && m_obiektPodnoszony != null)
                    {
                        // The arguments follow the constructor's parameter order, with class
                        // before the prices. The stack count comes from the database entry, and
                        // the constructor loads the icon by name.
                        m_ekwipunek.m_listaPosiadanychPrzedmiotow[i] = new Przedmiot(BazaPrzedmiotow.m_listaPrzedmiotow[numerPrzedmiotu].m_id, BazaPrzedmiotow.m_listaPrzedmiotow[numerPrzedmiotu].m_nazwa,
                            BazaPrzedmiotow.m_listaPrzedmiotow[numerPrzedmiotu].m_opis, BazaPrzedmiotow.m_listaPrzedmiotow[numerPrzedmiotu].m_iloscWStaku, BazaPrzedmiotow.m_listaPrzedmiotow[numerPrzedmiotu].m_maxIloscWStaku,
                            BazaPrzedmiotow.m_listaPrzedmiotow[numerPrzedmiotu].m_typPrzedmiotu, BazaPrzedmiotow.m_listaPrzedmiotow[numerPrzedmiotu].m_typUmiejetnosc, BazaPrzedmiotow.m_listaPrzedmiotow[numerPrzedmiotu].m_minDMG,
                            BazaPrzedmiotow.m_listaPrzedmiotow[numerPrzedmiotu].m_maxDMG, BazaPrzedmiotow.m_listaPrzedmiotow[numerPrzedmiotu].m_predkosc, BazaPrzedmiotow.m_listaPrzedmiotow[numerPrzedmiotu].m_sila,
                            BazaPrzedmiotow.m_listaPrzedmiotow[numerPrzedmiotu].m_predkoscAtaku, BazaPrzedmiotow.m_listaPrzedmiotow[numerPrzedmiotu].m_pancerz, BazaPrzedmiotow.m_listaPrzedmiotow[numerPrzedmiotu].m_predkoscOdnawianiaZdrowia,
                            BazaPrzedmiotow.m_listaPrzedmiotow[numerPrzedmiotu].m_predkoscOdnawianiaMany, BazaPrzedmiotow.m_listaPrzedmiotow[numerPrzedmiotu].m_dodatkoweZdrowie, BazaPrzedmiotow.m_listaPrzedmiotow[numerPrzedmiotu].m_dodatkowaMana, 
                            BazaPrzedmiotow.m_listaPrzedmiotow[numerPrzedmiotu].m_clasa, BazaPrzedmiotow.m_listaPrzedmiotow[numerPrzedmiotu].m_cenaKupna, BazaPrzedmiotow.m_listaPrzedmiotow[numerPrzedmiotu].m_cenaSprzedarzy);
                        Destroy(m_obiektPodnoszony);
                        m_obiektPodnoszony = null;
                        m_czyMoznaPodniesc = false;
                        m_czyStakowac = true;
                    }
                }
            }
        }
	}

    /// <summary>
    /// Stay fires on every physics step while the trigger overlaps, so the target and prompt are
    /// refreshed each step. With two bags overlapping, the one reported last holds the target.
    /// </summary>
    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.tag == "Worek")
        {
            m_komunikat.text = m_trescKomunikatu;
            m_obiektPodnoszony = collision.gameObject;
            m_czyMoznaPodniesc = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        // Leaving any bag clears the target and prompt, even if another bag still overlaps. The
        // next Stay callback sets them again.
        if (collision.tag == "Worek")
        {
            m_komunikat.text = null;
            m_obiektPodnoszony = null;
            m_czyMoznaPodniesc = false;
        }
    }
}
