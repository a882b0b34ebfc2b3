/*
 * Recomputes the player's total stats every frame by adding up each bonus over the first four
 * items in Ekwipunek.m_listaZalozonychPrzedmiotow. Speed and attack speed also add the scroll
 * effect fields. Those fields are never written here, so whatever value they hold is added every
 * frame. Other components read the totals; Mana, for example, uses m_predkoscOdnawianiaMany and
 * m_dodatkowaMana.
 */
using UnityEngine;

public class Statystyki : MonoBehaviour
{
    Ekwipunek m_ekwipunek;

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
    public int m_efektScrolaPredkosc;
    public int m_efektScrolaPredkoscAtaku;

    void Start ()
    {
        m_ekwipunek = GetComponent<Ekwipunek>();
    }
	
	/// <summary>
	/// Unity doesn't fix the Update order between components unless it is configured, so a reader
	/// such as Mana may see this frame's totals or the previous frame's.
	/// </summary>
	void Update ()
    {
        // The equipped list needs at least four non-null entries. Only indices 0 to 3 are summed,
        // so any later entry adds nothing. For example, minimum damage of 2, 0, 5 and 0 gives
        // m_minDMG = 7.
        m_minDMG = m_ekwipunek.m_listaZalozonychPrzedmiotow[0].m_minDMG + m_ekwipunek.m_listaZalozonychPrzedmiotow[1].m_minDMG +
            m_ekwipunek.m_listaZalozonychPrzedmiotow[2].m_minDMG + m_ekwipunek.m_listaZalozonychPrzedmiotow[3].m_minDMG;

        m_maxDMG = m_ekwipunek.m_listaZalozonychPrzedmiotow[0].m_maxDMG + m_ekwipunek.m_listaZalozonychPrzedmiotow[1].m_maxDMG +
            m_ekwipunek.m_listaZalozonychPrzedmiotow[2].m_maxDMG + m_ekwipunek.m_listaZalozonychPrzedmiotow[3].m_maxDMG;

        // The scroll bonus is added on top of the item total: a scroll speed of 3 and item speeds
        // of 1, 0, 0 and 2 give m_predkosc = 6.
        m_predkosc = m_efektScrolaPredkosc + m_ekwipunek.m_listaZalozonychPrzedmiotow[0].m_predkosc + m_ekwipunek.m_listaZalozonychPrzedmiotow[1].m_predkosc +
            m_ekwipunek.m_listaZalozonychPrzedmiotow[2].m_predkosc + m_ekwipunek.m_listaZalozonychPrzedmiotow[3].m_predkosc;

        m_sila = m_ekwipunek.m_listaZalozonychPrzedmiotow[0].m_sila + m_ekwipunek.m_listaZalozonychPrzedmiotow[1].m_sila +
            m_ekwipunek.m_listaZalozonychPrzedmiotow[2].m_sila + m_ekwipunek.m_listaZalozonychPrzedmiotow[3].m_sila;

        m_predkoscAtaku = m_efektScrolaPredkoscAtaku + m_ekwipunek.m_listaZalozonychPrzedmiotow[0].m_predkoscAtaku + m_ekwipunek.m_listaZalozonychPrzedmiotow[1].m_predkoscAtaku +
            m_ekwipunek.m_listaZalozonychPrzedmiotow[2].m_predkoscAtaku + m_ekwipunek.m_listaZalozonychPrzedmiotow[3].m_predkoscAtaku;

        m_pancerz = m_ekwipunek.m_listaZalozonychPrzedmiotow[0].m_pancerz + m_ekwipunek.m_listaZalozonychPrzedmiotow[1].m_pancerz +
            m_ekwipunek.m_listaZalozonychPrzedmiotow[2].m_pancerz + m_ekwipunek.m_listaZalozonychPrzedmiotow[3].m_pancerz;

        m_predkoscOdnawianiaZdrowia = m_ekwipunek.m_listaZalozonychPrzedmiotow[0].m_predkoscOdnawianiaZdrowia + m_ekwipunek.m_listaZalozonychPrzedmiotow[1].m_predkoscOdnawianiaZdrowia +
            m_ekwipunek.m_listaZalozonychPrzedmiotow[2].m_predkoscOdnawianiaZdrowia + m_ekwipunek.m_listaZalozonychPrzedmiotow[3].m_predkoscOdnawianiaZdrowia;

        m_predkoscOdnawianiaMany = m_ekwipunek.m_listaZalozonychPrzedmiotow[0].m_predkoscOdnawianiaMany + m_ekwipunek.m_listaZalozonychPrzedmiotow[1].m_predkoscOdnawianiaMany +
            m_ekwipunek.m_listaZalozonychPrzedmiotow[2].m_predkoscOdnawianiaMany + m_ekwipunek.m_listaZalozonychPrzedmiotow[3].m_predkoscOdnawianiaMany;

        m_dodatkoweZdrowie = m_ekwipunek.m_listaZalozonychPrzedmiotow[0].m_dodatkoweZdrowie + m_ekwipunek.m_listaZalozonychPrzedmiotow[1].m_dodatkoweZdrowie +
            m_ekwipunek.m_listaZalozonychPrzedmiotow[2].m_dodatkoweZdrowie + m_ekwipunek.m_listaZalozonychPrzedmiotow[3].m_dodatkoweZdrowie;

        m_dodatkowaMana = m_ekwipunek.m_listaZalozonychPrzedmiotow[0].m_dodatkowaMana + m_ekwipunek.m_listaZalozonychPrzedmiotow[1].m_dodatkowaMana +
            m_ekwipunek.m_listaZalozonychPrzedmiotow[2].m_dodatkowaMana + m_ekwipunek.m_listaZalozonychPrzedmiotow[3].m_dodatkowaMana;
    }
}
