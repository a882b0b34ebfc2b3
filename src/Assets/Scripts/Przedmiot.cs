/*
 * A serializable item record with an id, name and description, icon, stack counts, type enums,
 * stat bonuses and buy and sell prices. The parameterless constructor leaves every field at its
 * default. The full constructor copies each argument and loads the icon.
 */
using UnityEngine;

[System.Serializable]
public class Przedmiot
{
    public int m_id;
    public string m_nazwa;
    public string m_opis;
    public Texture2D m_ikona;
    public float m_iloscWStaku;
    public int m_maxIloscWStaku;
    public e_typPrzedmiotu m_typPrzedmiotu;
    public e_typUmiejetnosc m_typUmiejetnosc;
    public e_clasa m_clasa;
    public int m_minDMG;
    public int m_maxDMG;
    public int m_predkosc;
    public int m_sila;
    public int m_predkoscAtaku;
    public int m_pancerz;
    public int m_predkoscOdnawianiaZdrowia;
    public int m_predkoscOdnawianiaMany;
    public int m_dodatkoweZdrowie;
    public int m_dodatkowaMana;
    public int m_cenaKupna;
    public int m_cenaSprzedarzy;

    public Przedmiot()
    {

    }

    /// <summary>
    /// The parameter order differs from the field order: the class comes after the mana bonus, and
    /// the two prices come last. Callers such as Podnoszenie must pass arguments in this exact
    /// order.
    /// </summary>
    public Przedmiot(int id, string nazwa, string opis, float iloscWStaku, int maxIloscWStaku, 
        e_typPrzedmiotu typPrzedmiotu, e_typUmiejetnosc typUmiejetnosc, int minDMG, int maxDMG, int predkosc, int sila, int predkoscAtaku, int pancerz,
        int predkoscOdnawianiaZdrowia, int predkoscOdnawianiaMany, int dodatkoweZdrowie, int dodatkoweMana, e_clasa klasa, int cenaKupna, int cenaSprzedarzy)
    {
        m_id = id;
        m_nazwa = nazwa;
        m_opis = opis;
        // The icon is loaded from a Resources "Ikony" folder by the item's name. The texture file
        // must match m_nazwa exactly; if it doesn't, Resources.Load returns null.
        m_ikona = Resources.Load<Texture2D>("Ikony/" + m_nazwa);
        m_iloscWStaku = iloscWStaku;
        m_maxIloscWStaku = maxIloscWStaku;
        m_typPrzedmiotu = typPrzedmiotu;
        m_typUmiejetnosc = typUmiejetnosc;
        m_minDMG = minDMG;
        m_maxDMG = maxDMG;
        m_predkosc = predkosc;
        m_pancerz = pancerz;
        m_sila = sila;
        m_predkoscAtaku = predkoscAtaku;
        m_pancerz = pancerz;
        m_predkoscOdnawianiaZdrowia = predkoscOdnawianiaZdrowia;
        m_predkoscOdnawianiaMany = predkoscOdnawianiaMany;
        m_dodatkoweZdrowie = dodatkoweZdrowie;
        m_dodatkowaMana = dodatkoweMana;
        m_clasa = klasa;
        m_cenaKupna = cenaKupna;
        m_cenaSprzedarzy = cenaSprzedarzy;
    }
}
