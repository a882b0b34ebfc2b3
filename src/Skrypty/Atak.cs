/*
 * Serializable attack settings: damage bounds, projectile prefab, speed and reload time, filled in
 * by Sceny.
 */
using UnityEngine;

[System.Serializable]
public class Atak
{
    public int m_atakMinDmg;
    public int m_atakMaxDmg;
    public GameObject m_atakPrefab;
    public float m_atakPredkosc;
    public float m_atakCzasPrzeladowania;
}
