using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An empty slot holds a Przedmiot whose m_id is 0, so the lists keep a fixed length. The equipped
/// list needs at least 4 entries and the carried list at least m_iloscSlotowX * m_iloscSlotowY
/// entries, or the GUI loops index past their end.
/// </summary>
public class Ekwipunek : MonoBehaviour
{
    Statystyki m_statystyki;
    PlayerController m_playerController;
    bool m_pokazacEkwipunek;
    bool m_czyPrzeciaganyPrzedmiot;
    /// <summary>
    /// The item lifted by a drag; its source slot has already been emptied, so it exists only here
    /// until it is dropped somewhere.
    /// </summary>
    Przedmiot m_przeciaganyPrzedmiot;
    ZmianaNazwy m_zmianaNazwy;
    /// <summary>
    /// Carried-list index the drag started from, used to return or swap the item; -1 when the drag
    /// started on the equipped bar.
    /// </summary>
    int m_popredniSlot;
    string m_wyswietlaniyOpis;
    /// <summary>
    /// Cooldown for UzyjPrzedmiot in seconds; Start sets it to 1, so nothing can be used in the
    /// first second.
    /// </summary>
    float m_timer;
    float m_timerWyrzucPrzedmiot;
    /// <summary>
    /// Time left before another purchase is accepted.
    /// </summary>
    float m_timerKupowanie;
    int m_iloscSlotowX;
    int m_iloscSlotowY;

    [HideInInspector]
    public bool m_czyMyszkaJestWEkwipunku;
    [HideInInspector]
    public bool m_czyMyszkaJestWPaskuZalozonychPrzedmiotow;
    public GUISkin m_guiSkin;
    public GameObject m_komunikat;
    public int m_ilsocSlotowX;
    public int m_ilsocSlotowY;
    public bool m_pokazacOferty;
    bool m_czyStoiPrzySklepie;
    public string m_komunikatUruchomSklep;
    public GameObject m_prefabWorkaZWyrzuconymPrzedmiotem;
    public int m_iloscSmoczychMonet;
    public int m_iloscZabitychMobowDoOtrzymaniaSmoczejMonety;
    public Text m_iloscSmoczychMonetText;
    public GameObject m_sklepGO;
    public AudioSource m_zrodloDziwieku;
    public AudioClip m_dziwiekKupowaniaSprzedawania;

    [HideInInspector]
    public List<Przedmiot> m_listaPosiadanychPrzedmiotow = new List<Przedmiot>();
    [HideInInspector]
    public List<Przedmiot> m_listaZalozonychPrzedmiotow = new List<Przedmiot>();
    /// <summary>
    /// Must already hold one entry per shop slot: WyswietlOferty overwrites entries in place and
    /// never adds any.
    /// </summary>
    public List<Przedmiot> m_oferty = new List<Przedmiot>();

    /// <summary>
    /// Fixes the carried grid at 4 by 4, so 16 slots are drawn.
    /// </summary>
    void Start() {
        m_playerController = GetComponent<PlayerController>();
        m_timer = 1f;
        m_pokazacEkwipunek = false;
        m_iloscSlotowX = 4;
        m_iloscSlotowY = 4;
        m_wyswietlaniyOpis = null;
        m_statystyki = GetComponent<Statystyki>();
        m_zmianaNazwy = GetComponent<ZmianaNazwy>();
    }

    void Update() {
        // Clearing here lets the OnGUI passes rebuild the hover flags and tooltip from scratch
        // every frame.
        m_czyMyszkaJestWEkwipunku = false;
        m_czyMyszkaJestWPaskuZalozonychPrzedmiotow = false;
        m_wyswietlaniyOpis = null;

        if(m_timer > 0f) {
            m_timer -= Time.deltaTime;
        }
        if(m_timerWyrzucPrzedmiot < 0f) {
            m_timerWyrzucPrzedmiot -= Time.deltaTime;
        }
        if(m_timerKupowanie > 0f) {
            m_timerKupowanie -= Time.deltaTime;
        }

        // The toggle is ignored while the ZmianaNazwy component reports m_zmienianieNazwy.
        if(Input.GetKeyUp(KeyCode.I) && !m_zmianaNazwy.m_zmienianieNazwy) {
            m_pokazacEkwipunek = !m_pokazacEkwipunek;
        }

        // E works only inside a shop trigger; the prompt text is hidden while the offers are open
        // and shown again when they close.
        if(Input.GetKeyDown(KeyCode.E) && m_czyStoiPrzySklepie) {
            m_pokazacOferty = !m_pokazacOferty;
            if(m_pokazacOferty) {
                m_komunikat.GetComponent<Text>().text = null;
            }
            else {
                m_komunikat.GetComponent<Text>().text = m_komunikatUruchomSklep;
            }
        }

        // When the counter reaches zero or below, one coin is granted and the counter restarts at
        // 10.
        if(m_iloscZabitychMobowDoOtrzymaniaSmoczejMonety <= 0) {
            m_iloscSmoczychMonet++;
            m_iloscZabitychMobowDoOtrzymaniaSmoczejMonety = 10;
        }
        m_iloscSmoczychMonetText.text = m_iloscSmoczychMonet.ToString();
    }

    /// <summary>
    /// The bar runs before the inventory because the drop-outside check at the end of
    /// WyswietlEkwipunek reads the bar hover flag. The dragged icon and tooltip are drawn last so
    /// they sit on top of the grids.
    /// </summary>
    void OnGUI() {
        ZalozonePrzedmioty();
        if(m_pokazacEkwipunek) {
            WyswietlEkwipunek();
        }
        if(m_pokazacOferty) {
            WyswietlOferty();
        }
        if(m_czyPrzeciaganyPrzedmiot) {
            Vector2 pozycjaMyszy = Event.current.mousePosition;
            // A 25 by 25 pixel icon whose top-left corner follows the cursor.
            GUI.DrawTexture(new Rect(pozycjaMyszy.x, Event.current.mousePosition.y, 25f, 25f), m_przeciaganyPrzedmiot.m_ikona);
        }
        if(m_wyswietlaniyOpis != null) {
            Vector2 pozycjaMyszy = Event.current.mousePosition;
            GUI.Box(new Rect(pozycjaMyszy.x, Event.current.mousePosition.y, 150f, 200f), m_wyswietlaniyOpis, m_guiSkin.GetStyle("Opis"));
        }
    }

    /// <summary>
    /// Builds a separate instance from the same field values, so the source object, such as a
    /// database entry, is never placed into a slot itself.
    /// </summary>
    static Przedmiot KopiujPrzedmiot(Przedmiot p) {
        return new Przedmiot(p.m_id, p.m_nazwa, p.m_opis, p.m_iloscWStaku, p.m_maxIloscWStaku, p.m_typPrzedmiotu, p.m_typUmiejetnosc,
            p.m_minDMG, p.m_maxDMG, p.m_predkosc, p.m_sila, p.m_predkoscAtaku, p.m_pancerz, p.m_predkoscOdnawianiaZdrowia,
            p.m_predkoscOdnawianiaMany, p.m_dodatkoweZdrowie, p.m_dodatkowaMana, p.m_clasa, p.m_cenaKupna, p.m_cenaSprzedarzy);
    }

    /// <summary>
    /// Unity rich-text tooltip: name and description, then one line per stat that is above zero.
    /// For example, min DMG 5, max DMG 8 and every other stat 0 gives exactly four lines.
    /// </summary>
    static string OpisPrzedmiotu(Przedmiot p) {
        string opis = "<color=#153312>" + p.m_nazwa + "</color>\n<color=#132E33>" + p.m_opis + "</color>\n";
        if(p.m_minDMG > 0) {
            opis += "<color=#7A7926>Min DMG: " + p.m_minDMG + "</color>\n";
        }
        if(p.m_maxDMG > 0) {
            opis += "<color=#7A7926>Max DMG: " + p.m_maxDMG + "</color>\n";
        }
        if(p.m_pancerz > 0) {
            opis += "<color=#7A7926>Def: " + p.m_pancerz + "</color>\n";
        }
        if(p.m_predkosc > 0) {
            opis += "<color=#7A7926>Speed: " + p.m_predkosc + "</color>\n";
        }
        if(p.m_predkoscAtaku > 0) {
            opis += "<color=#7A7926>Att Speed: " + p.m_predkoscAtaku + "</color>\n";
        }
        if(p.m_predkoscOdnawianiaMany > 0) {
            opis += "<color=#7A7926>Mana regen: " + p.m_predkoscOdnawianiaMany + "</color>\n";
        }
        if(p.m_predkoscOdnawianiaZdrowia > 0) {
            opis += "<color=#7A7926>HP regen: " + p.m_predkoscOdnawianiaZdrowia + "</color>\n";
        }
        if(p.m_sila > 0) {
            opis += "<color=#7A7926>Strenght: " + p.m_sila + "</color>\n";
        }
        if(p.m_dodatkowaMana > 0) {
            opis += "<color=#7A7926>Mana: " + p.m_dodatkowaMana + "</color>\n";
        }
        if(p.m_dodatkoweZdrowie > 0) {
            opis += "<color=#7A7926>HP: " + p.m_dodatkoweZdrowie + "</color>\n";
        }
        return opis;
    }

    /// <summary>
    /// Draws and handles the four equipped slots; it runs on every GUI event, so each check is
    /// gated on the event type.
    /// </summary>
    void ZalozonePrzedmioty() {
        int slot = 0;
        for(int x = 0; x < 4; x++) {
            // Slots step across by a share of screen height, not width. At 1920x1080 each slot is
            // 134.4 by 129.6 pixels and starts 140.4 pixels after the previous one.
            Rect pole = new Rect(Screen.width * 0.005f + x * Screen.height * 0.13f, Screen.height * 0.03f, Screen.width * 0.07f, Screen.height * 0.12f);
            GUI.Box(pole, string.Empty, m_guiSkin.GetStyle("SlotEQ"));

            if(m_listaZalozonychPrzedmiotow[slot].m_id != 0) {
                GUI.DrawTexture(pole, m_listaZalozonychPrzedmiotow[slot].m_ikona);
            }

            // Hovering a filled slot shows its tooltip, and hovering an empty one clears it.
            if(pole.Contains(Event.current.mousePosition) && m_listaZalozonychPrzedmiotow[slot].m_id != 0) {
                Przedmiot przedmiot = m_listaZalozonychPrzedmiotow[slot];
                m_wyswietlaniyOpis = OpisPrzedmiotu(przedmiot);
                if(przedmiot.m_cenaSprzedarzy > 0) {
                    m_wyswietlaniyOpis += "<color=#7A7926>Sell cost:: " + przedmiot.m_cenaSprzedarzy + "</color>\n";
                }
            }
            else if(pole.Contains(Event.current.mousePosition) && m_listaZalozonychPrzedmiotow[slot].m_id == 0) {
                m_wyswietlaniyOpis = null;
            }

            if(pole.Contains(Event.current.mousePosition)) {
                m_czyMyszkaJestWPaskuZalozonychPrzedmiotow = true;
            }

            // The drop must land on an empty bar slot, but the item goes to the fixed slot for its
            // type, not necessarily the one under the cursor.
            if(pole.Contains(Event.current.mousePosition) && Event.current.type == EventType.MouseUp && m_listaZalozonychPrzedmiotow[slot].m_id == 0 && m_czyPrzeciaganyPrzedmiot) {
                // Items of another class are not accepted; the drag then stays active and the item
                // stays lifted.
                if(m_przeciaganyPrzedmiot.m_clasa == m_playerController.m_klasa || m_przeciaganyPrzedmiot.m_clasa == e_clasa.Kazda) {
                    // The empty catch discards any exception from the slot writes below, and the
                    // drag still ends after it.
                    try {
                        switch(m_przeciaganyPrzedmiot.m_typPrzedmiotu) {
                            case e_typPrzedmiotu.Bron:
                                // Slot 0 takes Bron, 1 Umiejetnosc, 2 Zbroja and 3 Pierscien. If
                                // that slot is taken, the item goes back to the carried slot it
                                // came from.
                                if(m_listaZalozonychPrzedmiotow[0].m_id == 0) {
                                    m_listaZalozonychPrzedmiotow[0] = KopiujPrzedmiot(m_przeciaganyPrzedmiot);
                                }
                                else {
                                    m_listaPosiadanychPrzedmiotow[m_popredniSlot] = m_przeciaganyPrzedmiot;
                                }
                                break;
                            case e_typPrzedmiotu.Umiejetnosc:
                                if(m_listaZalozonychPrzedmiotow[1].m_id == 0) {
                                    m_listaZalozonychPrzedmiotow[1] = KopiujPrzedmiot(m_przeciaganyPrzedmiot);
                                }
                                else {
                                    m_listaPosiadanychPrzedmiotow[m_popredniSlot] = m_przeciaganyPrzedmiot;
                                }
                                break;
                            case e_typPrzedmiotu.Zbroja:
                                if(m_listaZalozonychPrzedmiotow[2].m_id == 0) {
                                    m_listaZalozonychPrzedmiotow[2] = KopiujPrzedmiot(m_przeciaganyPrzedmiot);
                                }
                                else {
                                    m_listaPosiadanychPrzedmiotow[m_popredniSlot] = m_przeciaganyPrzedmiot;
                                }
                                break;
                            case e_typPrzedmiotu.Pierscien:
                                if(m_listaZalozonychPrzedmiotow[3].m_id == 0) {
                                    m_listaZalozonychPrzedmiotow[3] = KopiujPrzedmiot(m_przeciaganyPrzedmiot);
                                }
                                else {
                                    m_listaPosiadanychPrzedmiotow[m_popredniSlot] = m_przeciaganyPrzedmiot;
                                }
                                break;
                        }
                    } catch { }
                    // Ends the drag whether or not the item found a slot; an item type the switch
                    // has no case for leaves no copy in any list.
                    m_przeciaganyPrzedmiot = null;
                    m_czyPrzeciaganyPrzedmiot = false;
                }
            }

            // Dragging off the bar works only while the inventory is open.
            if(m_pokazacEkwipunek && pole.Contains(Event.current.mousePosition) && Event.current.type == EventType.MouseDrag && !m_czyPrzeciaganyPrzedmiot && m_listaZalozonychPrzedmiotow[slot].m_id != 0) {
                m_przeciaganyPrzedmiot = m_listaZalozonychPrzedmiotow[slot];
                m_listaZalozonychPrzedmiotow[slot] = new Przedmiot();
                m_czyPrzeciaganyPrzedmiot = true;
                m_popredniSlot = -1; // przedmiot z paska nie ma slotu w ekwipunku
            }
            slot++;
        }
    }

    /// <summary>
    /// Draws the carried grid column by column, so slot index = x * m_iloscSlotowY + y. With 4 by
    /// 4, x = 1 and y = 2 gives slot 6.
    /// </summary>
    void WyswietlEkwipunek() {
        int slot = 0;
        for(int x = 0; x < m_iloscSlotowX; x++) {
            for(int y = 0; y < m_iloscSlotowY; y++) {
                // At 1920x1080 slots are 134.4 pixels wide and step 144 pixels across and 140.4
                // pixels down, starting 194.4 pixels from the top.
                Rect pole = new Rect(Screen.width * 0.005f + x * Screen.width * 0.075f, Screen.height * 0.18f + y * Screen.height * 0.13f, Screen.width * 0.07f, Screen.height * 0.12f);
                GUI.Box(pole, string.Empty, m_guiSkin.GetStyle("SlotEQ"));

                if(m_listaPosiadanychPrzedmiotow[slot].m_id != 0) {
                    GUI.DrawTexture(pole, m_listaPosiadanychPrzedmiotow[slot].m_ikona);
                    // The count overlay appears only for stacks larger than one.
                    if(m_listaPosiadanychPrzedmiotow[slot].m_iloscWStaku > 1f) {
                        GUI.Box(pole, m_listaPosiadanychPrzedmiotow[slot].m_iloscWStaku.ToString(), m_guiSkin.GetStyle("IloscWStaku"));
                    }
                }

                // sprzedaz przedmiotu w sklepie
                if(m_pokazacOferty && pole.Contains(Event.current.mousePosition) && Input.GetMouseButtonDown(0)) {
                    // Selling happens on a left press over any slot while the offers are open. The
                    // slot's sell price is added to the coins before the slot is emptied.
                    m_iloscSmoczychMonet += m_listaPosiadanychPrzedmiotow[slot].m_cenaSprzedarzy;
                    m_zrodloDziwieku.PlayOneShot(m_dziwiekKupowaniaSprzedawania);
                    m_listaPosiadanychPrzedmiotow[slot] = new Przedmiot();
                }

                // Lifts the item and remembers its index so a swap or failed equip can put
                // something back there.
                if(pole.Contains(Event.current.mousePosition) && Event.current.type == EventType.MouseDrag && !m_czyPrzeciaganyPrzedmiot && m_listaPosiadanychPrzedmiotow[slot].m_id != 0) {
                    m_przeciaganyPrzedmiot = m_listaPosiadanychPrzedmiotow[slot];
                    m_listaPosiadanychPrzedmiotow[slot] = new Przedmiot();
                    m_czyPrzeciaganyPrzedmiot = true;
                    m_popredniSlot = slot;
                }

                // Dropping onto an empty slot stores the dragged object itself, not a copy.
                if(pole.Contains(Event.current.mousePosition) && Event.current.type == EventType.MouseUp && m_listaPosiadanychPrzedmiotow[slot].m_id == 0 && m_czyPrzeciaganyPrzedmiot) {
                    m_listaPosiadanychPrzedmiotow[slot] = m_przeciaganyPrzedmiot;
                    m_czyPrzeciaganyPrzedmiot = false;
                }

                // A swap only happens for drags that began in this grid, since a bar drag has no
                // source slot to receive the displaced item.
                if(pole.Contains(Event.current.mousePosition) && Event.current.type == EventType.MouseUp && m_listaPosiadanychPrzedmiotow[slot].m_id > 0 && m_czyPrzeciaganyPrzedmiot && m_popredniSlot >= 0) {
                    m_listaPosiadanychPrzedmiotow[m_popredniSlot] = m_listaPosiadanychPrzedmiotow[slot];
                    m_listaPosiadanychPrzedmiotow[slot] = m_przeciaganyPrzedmiot;
                    m_czyPrzeciaganyPrzedmiot = false;
                }

                // A right-button release over the slot uses the item there.
                if(pole.Contains(Event.current.mousePosition) && Input.GetMouseButtonUp(1)) {
                    UzyjPrzedmiot(m_listaPosiadanychPrzedmiotow[slot].m_id, slot, true);
                }

                if(pole.Contains(Event.current.mousePosition)) {
                    m_czyMyszkaJestWEkwipunku = true;
                }

                if(pole.Contains(Event.current.mousePosition) && m_listaPosiadanychPrzedmiotow[slot].m_id != 0) {
                    Przedmiot przedmiot = m_listaPosiadanychPrzedmiotow[slot];
                    m_wyswietlaniyOpis = OpisPrzedmiotu(przedmiot);
                    if(przedmiot.m_cenaSprzedarzy > 0) {
                        m_wyswietlaniyOpis += "<color=#7A7926>Sell cost:: " + przedmiot.m_cenaSprzedarzy + "</color>\n";
                    }
                }
                else if(pole.Contains(Event.current.mousePosition) && m_listaPosiadanychPrzedmiotow[slot].m_id == 0) {
                    m_wyswietlaniyOpis = null;
                }
                slot++;
            }
        }

        // A left release with the mouse over no slot, in this grid or on the bar, throws the
        // dragged item into the world.
        if(!m_czyMyszkaJestWEkwipunku && !m_czyMyszkaJestWPaskuZalozonychPrzedmiotow && Input.GetMouseButtonUp(0) && m_czyPrzeciaganyPrzedmiot) {
            WyrzucPrzedmiot(m_przeciaganyPrzedmiot.m_id);
            m_czyPrzeciaganyPrzedmiot = false;
        }
    }

    /// <summary>
    /// Consumes one unit, at most once per second. A stack above 1 loses one unit, and a stack of
    /// exactly 1 becomes an empty slot. When usunac is false, nothing changes.
    /// </summary>
    void UzyjPrzedmiot(int id, int numerSLota, bool usunac) {
        if(usunac) {
            if(m_listaPosiadanychPrzedmiotow[numerSLota].m_iloscWStaku > 1f && m_timer <= 0f) {
                m_listaPosiadanychPrzedmiotow[numerSLota].m_iloscWStaku--;
                m_timer = 1f;
            }
            else if(m_listaPosiadanychPrzedmiotow[numerSLota].m_iloscWStaku == 1f && m_timer <= 0f) {
                m_listaPosiadanychPrzedmiotow[numerSLota] = new Przedmiot();
                m_timer = 1f;
            }
        }
    }

    /// <summary>
    /// Reads the dragged item and clears it, so it must be called while a drag is active; the bag
    /// carries only the item id.
    /// </summary>
    void WyrzucPrzedmiot(int id) {
        // The bag appears at the player's x and y with z fixed at -0.5.
        GameObject worek = Instantiate(m_prefabWorkaZWyrzuconymPrzedmiotem, new Vector3(transform.position.x, transform.position.y, -0.5f), Quaternion.identity);
        PodnoszonyPrzedimot podnoszony = worek.GetComponent<PodnoszonyPrzedimot>();
        podnoszony.m_id = m_przeciaganyPrzedmiot.m_id;
        m_timerWyrzucPrzedmiot = 1f;
        m_przeciaganyPrzedmiot = null;
    }

    /// <summary>
    /// Mirrors the current shop's offers, then draws them in a grid sized by the shop, starting 30
    /// percent of the way across the screen.
    /// </summary>
    void WyswietlOferty() {
        Oferty sklep = m_sklepGO.GetComponent<Oferty>();
        // Assumes the shop list is at least as long as m_oferty, and m_oferty at least as long as
        // the shop's grid.
        for(int i = 0; i < m_oferty.Count; i++) {
            m_oferty[i] = sklep.m_oferty[i];
        }

        int slot = 0;
        for(int x = 0; x < sklep.m_iloscSlotowX; x++) {
            for(int y = 0; y < sklep.m_iloscSlotowY; y++) {
                Rect pole = new Rect(Screen.width * 0.3f + x * Screen.width * 0.075f, Screen.height * 0.03f + y * Screen.height * 0.13f, Screen.width * 0.07f, Screen.height * 0.12f);
                GUI.Box(pole, string.Empty, m_guiSkin.GetStyle("SlotEQ"));
                // Offer slots draw their icon even when the offer is empty.
                GUI.DrawTexture(pole, m_oferty[slot].m_ikona);

                // kupno przedmiotu
                if(pole.Contains(Event.current.mousePosition) && Input.GetMouseButtonDown(0) && m_timerKupowanie <= 0f && m_iloscSmoczychMonet >= m_oferty[slot].m_cenaKupna) {
                    // Buys into the first empty carried slot only. If none is empty, the loop ends
                    // without charging. GetMouseButtonDown stays true for every GUI event in the
                    // frame, and the 1-second timer keeps one click from buying several times.
                    for(int i = 0; i < m_listaPosiadanychPrzedmiotow.Count; i++) {
                        if(m_listaPosiadanychPrzedmiotow[i].m_id == 0) {
                            // The new item is copied from the database entry at the offer's id,
                            // while the price is taken from the offer.
                            m_listaPosiadanychPrzedmiotow[i] = KopiujPrzedmiot(BazaPrzedmiotow.m_listaPrzedmiotow[m_oferty[slot].m_id]);
                            m_iloscSmoczychMonet -= m_oferty[slot].m_cenaKupna;
                            m_timerKupowanie = 1f;
                            m_zrodloDziwieku.PlayOneShot(m_dziwiekKupowaniaSprzedawania);
                            break;
                        }
                    }
                }

                // Offer tooltips add the buy price as well as the sell price.
                if(pole.Contains(Event.current.mousePosition) && m_oferty[slot].m_id != 0) {
                    Przedmiot przedmiot = m_oferty[slot];
                    m_wyswietlaniyOpis = OpisPrzedmiotu(przedmiot);
                    if(przedmiot.m_cenaKupna > 0) {
                        m_wyswietlaniyOpis += "<color=#7A7926>Buy cost: " + przedmiot.m_cenaKupna + "</color>\n";
                    }
                    if(przedmiot.m_cenaSprzedarzy > 0) {
                        m_wyswietlaniyOpis += "<color=#7A7926>Sell cost: " + przedmiot.m_cenaSprzedarzy + "</color>\n";
                    }
                }
                else if(pole.Contains(Event.current.mousePosition) && m_oferty[slot].m_id == 0) {
                    m_wyswietlaniyOpis = null;
                }
                slot++;
            }
        }
    }

    /// <summary>
    /// Entering a collider tagged "Sklep" remembers that shop object for WyswietlOferty and shows
    /// the prompt.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision) {
        if(collision.tag == "Sklep") {
            m_komunikat.GetComponent<Text>().text = m_komunikatUruchomSklep;
            m_sklepGO = collision.gameObject;
            m_czyStoiPrzySklepie = true;
        }
    }

    /// <summary>
    /// Leaving the shop clears the prompt and the stored shop object.
    /// </summary>
    void OnTriggerExit2D(Collider2D collision) {
        if(collision.tag == "Sklep") {
            m_komunikat.GetComponent<Text>().text = null;
            m_sklepGO = null;
            m_czyStoiPrzySklepie = false;
        }
    }
}
