/*
 * Tracks an enemy's health and takes damage from player projectiles. When health reaches 0 or
 * below, it rolls item drops and a portal, decrements a kill counter on the player's Ekwipunek,
 * adds m_expZaZabicie to Poziom and destroys the enemy. The player object is looked up by tag
 * every frame, so those rewards reach whichever object currently carries that tag.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZdrowiePrzeciwnika : MonoBehaviour
{
    //Statystyki
    private Poziom m_poziom;
    public int m_zdrowie;
    public int m_maxZdrowie;
    public int m_expZaZabicie;

    //Animacja Odbicia
    public GameObject m_napisIloscZycia;

    //Portal
    public bool m_czyDropiPortal;
    public GameObject m_portal;

    //Drop
    public List<DropPrzemiot> m_drop = new List<DropPrzemiot>();
    public int m_szansaNaDrop;
    public GameObject m_prefabWorka;

    private GameObject m_gracz;

    void Update()
    {
        m_gracz = GameObject.FindGameObjectWithTag("Player");
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        try
        {
            GameObject pocisk = collision.gameObject;

            Pocisk i_pocisk = pocisk.GetComponent<Pocisk>();

            if (i_pocisk.m_atakGracza)
            {
                int i_atakGraczaDmg = Random.Range(i_pocisk.m_atakMinDmg, i_pocisk.m_atakMaxDmg);

                // Enemies get no armor reduction. On the killing hit the text can show a negative
                // remainder: 3 health hit for 5 shows -5 [-2].
                m_zdrowie -= i_atakGraczaDmg;

                //Tekst
                GameObject i_tekst = Instantiate(m_napisIloscZycia, transform.position + new Vector3(0, 0.5f, 0), Quaternion.identity);

                i_tekst.AddComponent<Rigidbody2D>();
                Rigidbody2D i_rb2D = i_tekst.GetComponent<Rigidbody2D>();

                Transform i_transform = i_tekst.GetComponent<Transform>();
                i_transform.parent = gameObject.transform;

                TextMesh i_text = i_tekst.GetComponent<TextMesh>();
                i_text.text = "-" + i_atakGraczaDmg + " [" + m_zdrowie+"]";

                i_rb2D.gravityScale = 0;
                i_rb2D.velocity = transform.up * 0.5f;

                Destroy(i_tekst, 1);
            }

            if (m_zdrowie <= 0)
            {
                //Drop
                for(int i = 0; i < m_drop.Count; i++)
                {
                    int i_szansaNaDrop;
                    // Range(1, n) yields 1 to n-1, so a chance of 4 drops with probability 1/3,
                    // while 1 or 2 always drop. Each entry rolls on its own, so several bags can
                    // appear at once.
                    i_szansaNaDrop = Random.Range(1, m_drop[i].m_szansaNaDrop);

                    if(i_szansaNaDrop == 1)
                    {
                        GameObject i_worek = Instantiate(m_prefabWorka, transform.position, Quaternion.identity);
                        PodnoszonyPrzedimot i_podnoszonyPrzeiot = i_worek.GetComponent<PodnoszonyPrzedimot>();
                        i_podnoszonyPrzeiot.m_id = m_drop[i].m_idPrzedmiotu;
                 
                    }
                }

                if (m_czyDropiPortal)
                {
                    int i_szansaNaPortal;
                    // The portal follows the same odds rule, using m_szansaNaDrop.
                    i_szansaNaPortal = Random.Range(1, m_szansaNaDrop);

                    if(i_szansaNaPortal == 1)
                    {
                        Instantiate(m_portal, transform.position, Quaternion.identity);
                    }
                }
                    
                m_gracz.GetComponent<Ekwipunek>().m_iloscZabitychMobowDoOtrzymaniaSmoczejMonety--;

                m_gracz.GetComponent<Poziom>().m_iloscEXP += m_expZaZabicie;
                Destroy(gameObject);
            }
        }
        catch
        { }
    }
}
