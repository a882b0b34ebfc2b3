/*
 * Runs the player. Each frame, Update ticks the shot cooldown and the scroll buff timer,
 * recomputes damage and speed from Statystyki, and latches Space presses. FixedUpdate then moves
 * and animates the player, fires a projectile toward the cursor when a weapon is equipped, and
 * spends mana on an equipped scroll to start a timed buff. Movement, shooting and skills are
 * skipped while the player is dead, renaming or viewing shop offers. The same conditions gate the
 * portal and rename prompts in the trigger callbacks, which write to the shared TextKomunikat
 * text.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerController : MonoBehaviour
{
    /// <summary>
    /// Update replaces Brak with Samurai on each frame.
    /// </summary>
    public e_clasa m_klasa;
    public string m_nazwaGracza;

    // skrypty
    ZdrowieGracza m_zdrowieGracza;
    Mana m_mana;
    Statystyki m_statystyki;
    Animator m_anim;
    ZmianaNazwy m_zmianaNazwy;
    public Ekwipunek m_ekwipunek;

    GameObject m_komunikat;
    public string m_komunikatWejsciaDoPortalu;
    public string m_komunikatZmianaNazwy;

    // postawpoe zmienne do poruszania siê gracza
    public float m_podstawowaPredkosc;
    /// <summary>
    /// Effective move speed, rebuilt every frame as m_podstawowaPredkosc plus the Statystyki speed
    /// value.
    /// </summary>
    private float m_predkosc;
    /// <summary>
    /// Seconds until the next shot is allowed; set from m_atakCzasPrzeladowania after firing and
    /// counted down in Update.
    /// </summary>
    private float m_czasDoStrzalu;
    [HideInInspector]
    public Atak m_atak;

    public AudioSource m_zrodloDzwieku;
    public AudioClip m_dziwiekAtaku;

    public GameObject m_przeciwnik;
    public AudioSource m_zrodloMuzyki;
    public AudioClip m_muzykaBaza;
    public AudioClip m_muzykaWalka;
    /// <summary>
    /// Seconds left on the scroll buff; while it is at or below zero, Update holds both scroll
    /// effects at 0.
    /// </summary>
    float m_timerBuffScroll;
    /// <summary>
    /// Space press latched by Update and cleared at the end of every FixedUpdate.
    /// </summary>
    bool m_wcisnietaSpacja;
    /// <summary>
    /// Components are taken from this same GameObject, and the prompt text is found by object name
    /// and cleared; Update, FixedUpdate and the trigger callbacks depend on these references.
    /// </summary>
    void Start()
    {
        m_komunikat = GameObject.Find("TextKomunikat");
        m_komunikat.GetComponent<Text>().text = null;
        m_zdrowieGracza = GetComponent<ZdrowieGracza>();
        m_statystyki = GetComponent<Statystyki>();
        m_anim = GetComponent<Animator>();
        m_zmianaNazwy = GetComponent<ZmianaNazwy>();
        m_mana = GetComponent<Mana>();
    }


    void Update()
    {
        if(m_klasa == e_clasa.Brak)
        {
            m_klasa = e_clasa.Samurai;
        }
        // The cooldown only counts down while the player is alive, so a dead player's timer stays
        // frozen.
        if(m_zdrowieGracza.m_zdrowie > 0 && m_czasDoStrzalu > 0)
        {
            m_czasDoStrzalu -= Time.deltaTime;
        }

        // wcisniecie spacji zapamietane do najblizszego kroku fizyki
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // GetKeyDown is true for a single rendered frame, which may have no physics step, so
            // the press is kept as a flag until FixedUpdate reads and clears it.
            m_wcisnietaSpacja = true;
        }

        if(m_timerBuffScroll > 0)
        {
            m_timerBuffScroll -= Time.deltaTime;
        }
        // This runs on every frame after the timer expires, so any scroll effect is forced back to
        // 0 whenever no buff is active.
        if(m_timerBuffScroll <= 0)
        {
            m_statystyki.m_efektScrolaPredkosc = 0;
            m_statystyki.m_efektScrolaPredkoscAtaku = 0;
        }
       
        // Damage is the base damage plus strength, e.g. m_minDMG 5 and m_sila 3 give 8;
        // FixedUpdate copies these values onto each projectile.
        m_atak.m_atakMinDmg = m_statystyki.m_minDMG + m_statystyki.m_sila;
        m_atak.m_atakMaxDmg = m_statystyki.m_maxDMG + m_statystyki.m_sila;
        // dodawanie przedmiotów zwiêkszaj¹cych szybkoœæ gracza w prêdkoœæ podstawow¹
        m_predkosc = m_podstawowaPredkosc + m_statystyki.m_predkosc;
    }

    /// <summary>
    /// Physics-step handler; all player input except the Space latch is polled here.
    /// </summary>
    void FixedUpdate()
    {
        // sprawdza czy gracz ¿yje, czy jest wybrany bohater(czy gra nie wystartowa³a od razu) i czy gracz nie zmienia nazwy 
        if (m_zdrowieGracza.m_zdrowie > 0 && m_zmianaNazwy.m_zmienianieNazwy == false && m_ekwipunek.m_pokazacOferty == false)
        {
            // zrobiona p³ynna animacja ruchu gracza 
            float xSpeed = Input.GetAxis("Horizontal");
            float ySpeed = Input.GetAxis("Vertical");

            if (xSpeed != 0 || ySpeed != 0)
            {
                // Speed is divided by 10 and scaled by the step time and the axis value, so
                // m_predkosc 50 at full axis moves 5 units per second; Translate moves in the
                // object's local space.
                transform.Translate(new Vector2(xSpeed * (m_predkosc / 10) * Time.deltaTime, ySpeed * (m_predkosc / 10) * Time.deltaTime));
            }

            //Animator
            if (Input.GetAxis("Horizontal") > 0f)
            {
                // Each direction bool is set on its own from the axis sign, so a diagonal sets two
                // bools and a zero axis clears both of that pair.
                m_anim.SetBool("MoveRight", true);
            }
            else
            {
                m_anim.SetBool("MoveRight", false);
            }

            if (Input.GetAxis("Horizontal") < 0f)
            {
                m_anim.SetBool("MoveLeft", true);
            }
            else
            {
                m_anim.SetBool("MoveLeft", false);
            }

            if (Input.GetAxis("Vertical") > 0f)
            {
                m_anim.SetBool("MoveUp", true);
            }
            else
            {
                m_anim.SetBool("MoveUp", false);
            }

            if (Input.GetAxis("Vertical") < 0f)
            {
                m_anim.SetBool("MoveDown", true);
            }
            else
            {
                m_anim.SetBool("MoveDown", false);
            }

            // sprawdza czy gracz ma za³o¿on¹ broñ i czy ju¿ mo¿e wystrzeli 
            if (Input.GetMouseButton(0) && m_ekwipunek.m_listaZalozonychPrzedmiotow[0].m_id > 0 && m_czasDoStrzalu <= 0)
            {
                // Reached only with the mouse held, a weapon in equipped slot 0 (id above 0) and
                // the cooldown spent.
                Debug.Log("ATAK");
                // ustalenie w kiernku którego kursora gracz wystrzeli pocisk 
                Vector2 mPos = Camera.main.ScreenToWorldPoint(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
                Vector2 pPos = new Vector2(transform.position.x, transform.position.y);
                Vector2 bDir = mPos - pPos;
                // Y is negated, paired with the mouse y mirrored through Screen.height above.
                bDir = new Vector2(bDir.x, bDir.y * -1);
                // Normalizing makes projectile speed independent of cursor distance; a cursor
                // exactly on the player leaves a zero vector and a motionless shot.
                bDir.Normalize();

                // stworzenie i dodanie komponentów do obiektu pocisku
                GameObject bullet = Instantiate(m_atak.m_atakPrefab, transform.position + (Vector3)bDir * 0.5f, Quaternion.identity);
                // Rigidbody2D and Pocisk are added at runtime, and the prefab must already carry a
                // SpriteRenderer for the sprite lookup below.
                bullet.AddComponent<Rigidbody2D>();
                bullet.AddComponent<Pocisk>();
                Pocisk pocisk = bullet.GetComponent<Pocisk>();
                pocisk.m_atakMaxDmg = m_atak.m_atakMaxDmg;
                pocisk.m_atakMinDmg = m_atak.m_atakMinDmg;
                pocisk.m_atakGracza = true;
                SpriteRenderer sr = pocisk.GetComponent<SpriteRenderer>();
                Rigidbody2D rb = bullet.GetComponent<Rigidbody2D>();
                // Zero gravity keeps the shot moving in a straight line at m_atakPredkosc units
                // per second in the aimed direction.
                rb.gravityScale = 0;
                rb.velocity = bDir * m_atak.m_atakPredkosc;
                // sprîtesem pocisku staje siê broñ zak³³adona przez gracza
                sr.sprite = Resources.Load<Sprite>("IkonyAtaku/" + m_ekwipunek.m_listaZalozonychPrzedmiotow[0].m_nazwa);
                // trwa³oœæ pocisku
                Destroy(bullet, 3);

                // reaktywacja czasu przeladowania broni
                m_czasDoStrzalu = m_atak.m_atakCzasPrzeladowania;
                Debug.Log(m_czasDoStrzalu);
                // The sound is optional; with no AudioSource assigned the shot is silent.
                if (m_zrodloDzwieku != null)
                {
                    m_zrodloDzwieku.PlayOneShot(m_dziwiekAtaku);
                }
            }

            // sprawdza czy gracz ma za³o¿on¹ umiejêtnoœæ i jeœli tak to odblokowuje jej uzycie
            if (m_wcisnietaSpacja &&  m_ekwipunek.m_listaZalozonychPrzedmiotow[1].m_id != 0)
            {
                // Slot 1 holds the skill. Each scroll tier costs mana and sets the buff time: T0
                // costs 60 for 3 s, T1 65 for 4, T2 70 for 4.5, T3 75 for 5, T4 80 for 5.5, T5 85
                // for 6, T6 85 for 6.5, and UT 90 for 7, with attack speed as well. Without enough
                // mana nothing happens and the latched press is still discarded. Recasting resets
                // the timer instead of adding to it.
                switch (m_ekwipunek.m_listaZalozonychPrzedmiotow[1].m_typUmiejetnosc)
                {
                    case e_typUmiejetnosc.ScrollT0:
                        {
                            if (m_mana.m_iloscMany >= 60)
                            {
                                // The speed effect takes the current Statystyki speed value;
                                // Update sets it back to 0 once the timer runs out.
                                m_statystyki.m_efektScrolaPredkosc = m_statystyki.m_predkosc;
                                m_timerBuffScroll = 3;
                                m_mana.m_iloscMany -= 60;
                            }
                            break;
                        }
                    case e_typUmiejetnosc.ScrollT1:
                        {
                            if (m_mana.m_iloscMany >= 65)
                            {
                                m_statystyki.m_efektScrolaPredkosc = m_statystyki.m_predkosc;
                                m_timerBuffScroll = 4;
                                m_mana.m_iloscMany -= 65;
                            }
                            break;
                        }
                    case e_typUmiejetnosc.ScrollT2:
                        {
                            if (m_mana.m_iloscMany >= 70)
                            {
                                m_statystyki.m_efektScrolaPredkosc = m_statystyki.m_predkosc;
                                m_timerBuffScroll = 4.5f;
                                m_mana.m_iloscMany -= 70;
                            }
                            break;
                        }
                    case e_typUmiejetnosc.ScrollT3:
                        {
                            if (m_mana.m_iloscMany >= 75)
                            {
                                m_statystyki.m_efektScrolaPredkosc = m_statystyki.m_predkosc;
                                m_timerBuffScroll = 5;
                                m_mana.m_iloscMany -= 75;
                            }
                            break;
                        }
                    case e_typUmiejetnosc.ScrollT4:
                        {
                            if (m_mana.m_iloscMany >= 80)
                            {
                                m_statystyki.m_efektScrolaPredkosc = m_statystyki.m_predkosc;
                                m_timerBuffScroll = 5.5f;
                                m_mana.m_iloscMany -= 80;
                            }
                            break;
                        }
                    case e_typUmiejetnosc.ScrollT5:
                        {
                            if (m_mana.m_iloscMany >= 85)
                            {
                                m_statystyki.m_efektScrolaPredkosc = m_statystyki.m_predkosc;
                                m_timerBuffScroll = 6;
                                m_mana.m_iloscMany -= 85;
                            }
                            break;
                        }
                    case e_typUmiejetnosc.ScrollT6:
                        {
                            if (m_mana.m_iloscMany >= 85)
                            {
                                m_statystyki.m_efektScrolaPredkosc = m_statystyki.m_predkosc;
                                m_timerBuffScroll = 6.5f;
                                m_mana.m_iloscMany -= 85;
                            }
                            break;
                        }
                    case e_typUmiejetnosc.ScrollUT:
                        {
                            if (m_mana.m_iloscMany >= 90)
                            {
                                m_statystyki.m_efektScrolaPredkosc = m_statystyki.m_predkosc;
                                // Only this tier also copies attack speed into its effect.
                                m_statystyki.m_efektScrolaPredkoscAtaku = m_statystyki.m_predkoscAtaku;
                                m_timerBuffScroll = 7;
                                m_mana.m_iloscMany -= 90;
                            }
                            break;
                        }
                }
            }

        }
        // pomimo tego czy gracz ¿yje czy nie zmienia nazwy(do tego momentu prymitywna solucja do wy³¹czenie animacji u¿ywanej przez gracza)
        else
        {
            // Clears every movement bool so the walking animation stops while input is blocked.
            m_anim.SetBool("MoveDown", false);
            m_anim.SetBool("MoveUp", false);
            m_anim.SetBool("MoveLeft", false);
            m_anim.SetBool("MoveRight", false);
        }
        // Cleared on every step, blocked ones included, so a Space press made while input is
        // blocked is not replayed later.
        m_wcisnietaSpacja = false;
    }

    // sprawdzanie czy gracz opuœci³ poprzednie collidery
    private void OnTriggerExit2D(Collider2D collision)
    {
       
        // sprawdza czy gracz ¿yje, czy jest wybrany bohater(czy gra nie wystartowa³a od razu) i czy gracz nie zmienia nazwy 
        if (m_zdrowieGracza.m_zdrowie > 0 && m_zmianaNazwy.m_zmienianieNazwy == false && m_ekwipunek.m_pokazacOferty == false)
        {
            // usuwa napis portalu
            if (collision.tag == "Portal")
            {
                // This runs only under the same conditions as movement, so leaving a zone while
                // input is blocked leaves the prompt text in place.
                m_komunikat.GetComponent<Text>().text = null;
            }

            // usuwa napis miejsca zmiany nazwy
            if (collision.tag == "ZmianaNazwy")
            {
                m_komunikat.GetComponent<Text>().text = null;
            }

        }
    }

    // sprawdzanie czy gracz znajduje siê w boxCollider-ze
    void OnTriggerStay2D(Collider2D collision)
    {
        // sprawdza czy gracz ¿yje, czy jest wybrany bohater(czy gra nie wystartowa³a od razu) i czy gracz nie zmienia nazwy 
        if (m_zdrowieGracza.m_zdrowie > 0 && m_zmianaNazwy.m_zmienianieNazwy == false && m_ekwipunek.m_pokazacOferty == false)
        {
            // sprawdza czy bohater znajduje siê w portalu
            if (collision.tag == "Portal")
            {
                // wyœwietla napis w portalu
                m_komunikat.GetComponent<Text>().text = m_komunikatWejsciaDoPortalu;
                // jeœli bohater wejdzie w portal to jest on teleportowany
                if (Input.GetKey(KeyCode.E))
                {
                    // OnTriggerStay2D runs on each physics step of overlap, so holding E is enough
                    // without a fresh press; the portal object needs a Portal component.
                    GameObject portal = collision.gameObject;
                    Portal p = portal.GetComponent<Portal>();
                    // Only x and y come from m_pozycjaTeleportacji, and z is set to -1.
                    transform.position = new Vector3(p.m_pozycjaTeleportacji.x, p.m_pozycjaTeleportacji.y, -1);
                }
            }
            // sprawdza czy bohater znajduje siê w miejscu w którym mo¿e zmieniæ nazwê
            if (collision.tag == "ZmianaNazwy")
            {
                // wyœwietla napis w miejscu zmiany nazwy
                m_komunikat.GetComponent<Text>().text = m_komunikatZmianaNazwy;
            }
        }
    }
}
