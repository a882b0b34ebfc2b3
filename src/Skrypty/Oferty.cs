/*
 * At Start, fills the shop list by replacing each entry with the
 * BazaPrzedmiotow.m_listaPrzedmiotow item at the index given by the matching value in
 * m_idSprzedawanychPrzedmoitow.
 */
using System.Collections.Generic;
using UnityEngine;

public class Oferty : MonoBehaviour
{
    public List<Przedmiot> m_oferty = new List<Przedmiot>();
    public int[] m_idSprzedawanychPrzedmoitow;
    public int m_iloscSlotowX;
    public int m_iloscSlotowY;
    // Start is called before the first frame update
    void Start()
    {
        // The list length sets the loop count, so the id array needs at least as many entries as
        // m_oferty.
        for(int i = 0; i < m_oferty.Count; i++)
        {
            m_oferty[i] = BazaPrzedmiotow.m_listaPrzedmiotow[m_idSprzedawanychPrzedmoitow[i]];
        }
    }
}
