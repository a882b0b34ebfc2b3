/*
 * Keeps the player's health: it regenerates it, shows it on the HUD, applies damage from enemy
 * projectiles and handles death. Each frame, Update counts down the autosave timer and calls
 * ZapisywanieStanuGry.Zapisz, then regenerates and clamps health and refreshes the bar and text.
 * After that it recomputes the regeneration rate and the maximum from Statystyki. On a lethal hit
 * it shows the death canvas, resets the save through UsunPostac and hides the HUD; the active
 * death canvas also blocks any further autosave.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZdrowieGracza : MonoBehaviour
{
    //Zapis Gry
    public ZapisywanieStanuGry m_zapis;
    /// <summary>
    /// Seconds between autosaves. m_timerZapis starts at 1, so the first save happens about one
    /// second after the scene starts.
    /// </summary>
    public float m_czasAutoZapisu = 1;
    private float m_timerZapis = 1;

    //Statystyki
    private Statystyki m_statystyki;
    private PlayerController m_playerController;
    private Poziom m_poziom;

    public float m_zdrowie;
    public float m_podstawoweMaxZdrowie;
    public float m_maxZdrowie;

    public float m_predkoscRegeneracjiPodstawowa;
    public float m_predkoscRegeneracji;


    //Wyswietlanie
    public Image m_pasekZdrowia;
    public Text m_iloscZdrowia;

    public GameObject m_canvasRIP;
    private GameObject m_canvasHUD;
    public GameObject m_napisIloscZycia;

    public Text m_nazwaPoziomKlasa;
    public Text m_opisSmierci;
    public Image m_ikonaKlasy;

    //Muzyka
    public AudioSource m_zrodloDziwieku;
    public AudioClip m_dziwiekZgonu;

    void Start()
    {
        m_canvasHUD = GameObject.Find("CanvasHUD");

        m_playerController = GetComponent<PlayerController>();

        m_statystyki = GetComponent<Statystyki>();

        m_poziom = GetComponent<Poziom>();
    }

    void Update()
    {
        //Autozapisywanie
        if (m_timerZapis > 0)
        {
            m_timerZapis -= Time.deltaTime;
        }
        // While the death canvas is active, the timer stays at or below 0 but no save runs, so the
        // file written by UsunPostac is not replaced.
        if (m_timerZapis <= 0 && !m_canvasRIP.activeSelf) //Po smierci zostaje zresetowany zapis
        {
            m_zapis.Zapisz();
            m_timerZapis = m_czasAutoZapisu;
        }

        //Regeneracja zdrowia
        if (m_zdrowie < m_maxZdrowie)
        {
            // Health gained per second is a tenth of m_predkoscRegeneracji: a rate of 5 adds 0.5
            // health per second.
            m_zdrowie += m_predkoscRegeneracji/10 * Time.deltaTime;
        }
        if (m_zdrowie > m_maxZdrowie)
        {
            m_zdrowie = m_maxZdrowie;
        }

        m_pasekZdrowia.fillAmount = m_zdrowie / m_maxZdrowie;

        // The cast truncates, so 149.7 of 200 shows as 149/200.
        int zdrowieInt = (int)m_zdrowie;
        int maxZdrowieInt = (int)m_maxZdrowie;

        m_iloscZdrowia.text = zdrowieInt.ToString() + "/" + maxZdrowieInt.ToString();

        // Rate and maximum are recomputed after they are used, so a change in Statystyki takes
        // effect on the next frame. Whatever Wczytaj loaded into m_maxZdrowie is replaced here.
        m_predkoscRegeneracji = m_predkoscRegeneracjiPodstawowa + m_statystyki.m_predkoscOdnawianiaZdrowia;

        m_maxZdrowie = m_podstawoweMaxZdrowie + m_statystyki.m_dodatkoweZdrowie;
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        // The empty catch at the end discards any exception raised in this handler.
        try
        {
            GameObject pocisk = collision.gameObject;

            Pocisk i_pocisk = pocisk.GetComponent<Pocisk>();


            if (!i_pocisk.m_atakGracza)
            {
                // Random.Range with ints excludes the maximum: min 5 and max 10 give 5 to 9.
                int i_atakMobDmg = Random.Range(i_pocisk.m_atakMinDmg, i_pocisk.m_atakMaxDmg);

                // Armor is subtracted from each hit. A roll of 7 against armor 2 takes 5, shown as
                // -5 [195] from 200. Armor above the roll makes the difference negative, which
                // raises health.
                m_zdrowie -= i_atakMobDmg - m_statystyki.m_pancerz;

                //Tekst
                GameObject i_tekst = Instantiate(m_napisIloscZycia, transform.position + new Vector3(0, 0.5f, 0), Quaternion.identity);

                i_tekst.AddComponent<Rigidbody2D>();
                Rigidbody2D i_rb2D = i_tekst.GetComponent<Rigidbody2D>();

                Transform i_transform = i_tekst.GetComponent<Transform>();
                // Parenting to the player makes the number follow it while drifting up at 0.5
                // units per second until it is destroyed after 1 second.
                i_transform.parent = gameObject.transform;

                TextMesh i_text = i_tekst.GetComponent<TextMesh>();
                int i_intZdrowie = (int)m_zdrowie;
                i_text.text = "-" + (i_atakMobDmg - m_statystyki.m_pancerz).ToString() + " [" + i_intZdrowie +"]";

                i_text.color = Color.green;

                i_rb2D.gravityScale = 0;
                i_rb2D.velocity = transform.up * 0.5f;

                Destroy(i_tekst, 1);
            }

            // Checked on every projectile contact, not only after damage was applied.
            if (m_zdrowie <= 0)
            {
                m_canvasRIP.SetActive(true);
                m_nazwaPoziomKlasa.text = m_playerController.m_nazwaGracza + ", " + m_poziom.m_poziom.ToString() + ", " + m_playerController.m_klasa.ToString();
                m_opisSmierci.text = "killed by: " + i_pocisk.m_odPotwora;
                switch(m_playerController.m_klasa)
                {
                    case e_clasa.Czarodzej:
                        // The sprite is loaded by class name from Resources/IkonyKlasy. Brak and
                        // Kazda leave the icon unchanged.
                        m_ikonaKlasy.overrideSprite = Resources.Load<Sprite>("IkonyKlasy/" + e_clasa.Czarodzej);
                        break;
                    case e_clasa.Samurai:
                        m_ikonaKlasy.overrideSprite = Resources.Load<Sprite>("IkonyKlasy/" + e_clasa.Samurai);
                        break;
                    case e_clasa.Ryba:
                        m_ikonaKlasy.overrideSprite = Resources.Load<Sprite>("IkonyKlasy/" + e_clasa.Ryba);
                        break;
                }
                m_zapis.UsunPostac();
                m_zrodloDziwieku.PlayOneShot(m_dziwiekZgonu);
                m_canvasHUD.SetActive(false);
            }
        }
        catch
        { }
    }
}
