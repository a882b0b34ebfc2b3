/*
 * Builds the scenes in code, as an editor would store them: it creates objects, adds the project's
 * components and fills their inspector fields. Menu builds scene 0 from one canvas with five
 * panels. Gra builds the map shared by scenes 1 and 2 for the chosen class. Every object made
 * through Obiekt joins Silnik.Scena at once, while Prefab takes its object back out so that only
 * Instantiate clones take part in play. Several scripts share one AudioSource, one GUISkin, the
 * napis prefab and one save object.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Sceny gry zbudowane w kodzie tak, jak trzymalby je edytor: obiekty, komponenty projektu i wartosci z inspektora
public static class Sceny
{
    /// <summary>
    /// Creates an object that joins Silnik.Scena in its constructor, optionally under a parent, at
    /// world position (x, y).
    /// </summary>
    static GameObject Obiekt(string nazwa, Transform rodzic = null, float x = 0, float y = 0, string tag = "Untagged")
    {
        GameObject obiekt = new GameObject(nazwa) { tag = tag };
        obiekt.transform.parent = rodzic;
        obiekt.transform.position = new Vector3(x, y);
        return obiekt;
    }

    static T Ui<T>(string nazwa, GameObject rodzic) where T : Component, new()
    {
        return Obiekt(nazwa, rodzic.transform).AddComponent<T>();
    }

    // Napisy przyciskow, kazdy nazwany metoda, ktora wywoluje jego onClick (polecenie "klik")
    static void Przyciski(GameObject panel, params string[] metody)
    {
        // While its panel is active, each label appears in Ekran as, e.g., ButtonGraj: ButtonGraj.
        foreach (string metoda in metody)
        {
            Ui<Text>(metoda, panel).text = metoda;
        }
    }

    static void Kolider(GameObject obiekt, float promien, bool wyzwalacz)
    {
        // Silnik treats the collider as a circle of this radius: a pair with a trigger gets
        // trigger messages, while two solid colliders get OnCollisionEnter2D.
        Collider2D kolider = obiekt.AddComponent<Collider2D>();
        kolider.radius = promien;
        kolider.isTrigger = wyzwalacz;
    }

    // Prefab to obiekt trzymany poza scena
    static GameObject Prefab(string nazwa, string tag = "Untagged")
    {
        GameObject prefab = Obiekt(nazwa, null, 0, 0, tag);
        // The constructor already added the object to the scene. Removing it keeps the prefab out
        // of frames, Find and Ekran, while Instantiate adds clones back.
        Silnik.Scena.Remove(prefab);
        return prefab;
    }

    /// <summary>
    /// Gives ilosc separate empty items, e.g. 16 carried slots, 4 worn slots and 4 offers below.
    /// </summary>
    static List<Przedmiot> Puste(int ilosc)
    {
        List<Przedmiot> lista = new List<Przedmiot>();
        for (int i = 0; i < ilosc; i++)
        {
            lista.Add(new Przedmiot());
        }
        return lista;
    }

    // Scena 0
    public static void Menu()
    {
        // The root's name starts with Canvas, so Ekran skips the bare panel objects and lists only
        // their UI children.
        GameObject canvas = Obiekt("CanvasMenu");
        MenuGlowne menu = canvas.AddComponent<MenuGlowne>();
        menu.m_glowneKlawisze = Obiekt("GlowneKlawisze", canvas.transform);
        Przyciski(menu.m_glowneKlawisze, "ButtonGraj", "ButtonAutorzy", "ButtonOpcje", "ButtonWyjdz");
        menu.m_wyborBochatera = Obiekt("WyborBohatera", canvas.transform);
        menu.m_ikona = Ui<Image>("IkonaPostaci", menu.m_wyborBochatera);
        menu.m_opis = Ui<Text>("OpisPostaci", menu.m_wyborBochatera);
        Przyciski(menu.m_wyborBochatera, "ButtonPostac1", "UsunPostac", "ButtonPowrot");
        menu.m_wyborKlasy = Obiekt("WyborKlasy", canvas.transform);
        Przyciski(menu.m_wyborKlasy, "ButtonKlasaCzarodziej", "ButtonKlasaSamurai", "ButtonPowrot");
        menu.m_autorzy = Obiekt("Autorzy", canvas.transform);
        Przyciski(menu.m_autorzy, "ButtonPowrot");
        menu.m_opcje = Obiekt("Opcje", canvas.transform);
        // Each slider is a child of Opcje, so the suwak command finds it by name only while Opcje
        // is active.
        menu.m_sliderGlosnoscGracza = Ui<Slider>("SliderGlosnoscGracza", menu.m_opcje);
        menu.m_sliderGlosnoscPrzeciwnika = Ui<Slider>("SliderGlosnoscPrzeciwnika", menu.m_opcje);
        menu.m_sliderGlosnoscPowiadomien = Ui<Slider>("SliderGlosnoscPowiadomien", menu.m_opcje);
        menu.m_sliderGlosnoscInnchObiektow = Ui<Slider>("SliderGlosnoscInnychObiektow", menu.m_opcje);
        Przyciski(menu.m_opcje, "ButtonZapiszZmianyOpcji", "ButtonPowrot");
    }

    // Sceny 1 i 2: ta sama mapa, inna klasa gracza
    public static void Gra(e_clasa klasa)
    {
        // All three canvas roots start with Canvas, so Ekran hides the canvas objects themselves
        // but lists their UI children.
        GameObject hud = Obiekt("CanvasHUD");
        Text komunikat = Ui<Text>("TextKomunikat", hud);
        Ui<Image>("PasekPoziomuPasek", hud);
        GameObject rip = Obiekt("CanvasRIP");
        MenuGry menuGry = rip.AddComponent<MenuGry>();
        Przyciski(rip, "ButtonKontynuacja", "ButtonMenu");
        GameObject zmianaNazwy = Obiekt("CanvasZmienNazwe");
        Ui<InputField>("InputFieledNowaNazwa", zmianaNazwy);
        Przyciski(zmianaNazwy, "ButtonZmienNazwe", "ButtonAnuluj");

        GUISkin skorka = new GUISkin();
        GameObject napis = Prefab("Napis");
        napis.AddComponent<TextMesh>();
        GameObject worek = Prefab("Worek", "Worek");
        worek.AddComponent<PodnoszonyPrzedimot>().m_czasZycia = 30;
        Kolider(worek, 0.3f, true);
        GameObject portal = Prefab("Portal", "Portal");
        portal.AddComponent<Portal>().m_pozycjaTeleportacji = new Vector2(8, 8);
        Kolider(portal, 0.5f, true);
        // The projectile is solid rather than a trigger, with radius 0.1, so touching another
        // solid collider sends OnCollisionEnter2D.
        GameObject pocisk = Prefab("PociskGracza");
        pocisk.AddComponent<SpriteRenderer>();
        Kolider(pocisk, 0.1f, false);

        // The player goes straight into the scene. GetComponent returns the first component of a
        // type in the order added, and Silnik starts and updates components in that order.
        GameObject gracz = Obiekt("Gracz", null, 0, 0, "Player");
        Kolider(gracz, 0.3f, false);
        // This single AudioSource is shared by the controller, health and inventory scripts.
        AudioSource dzwiek = gracz.AddComponent<AudioSource>();
        gracz.AddComponent<Animator>();
        gracz.AddComponent<Statystyki>();
        PlayerController kontroler = gracz.AddComponent<PlayerController>();
        kontroler.m_klasa = klasa;
        kontroler.m_nazwaGracza = "Player";
        kontroler.m_komunikatWejsciaDoPortalu = "Press E to enter the portal";
        kontroler.m_komunikatZmianaNazwy = "Press E to change your name";
        kontroler.m_podstawowaPredkosc = 50;
        kontroler.m_atak = new Atak { m_atakPrefab = pocisk, m_atakPredkosc = 5, m_atakCzasPrzeladowania = 0.5f };
        kontroler.m_zrodloDzwieku = dzwiek;
        kontroler.m_dziwiekAtaku = new AudioClip { name = "Atak" };
        ZdrowieGracza zdrowie = gracz.AddComponent<ZdrowieGracza>();
        // The chained assignment sets current, base maximum and maximum health all to 200; mana
        // below does the same with 100.
        zdrowie.m_zdrowie = zdrowie.m_podstawoweMaxZdrowie = zdrowie.m_maxZdrowie = 200;
        zdrowie.m_predkoscRegeneracjiPodstawowa = 10;
        zdrowie.m_pasekZdrowia = Ui<Image>("PasekZdrowia", hud);
        zdrowie.m_iloscZdrowia = Ui<Text>("TekstZdrowia", hud);
        zdrowie.m_canvasRIP = rip;
        zdrowie.m_napisIloscZycia = napis;
        zdrowie.m_nazwaPoziomKlasa = Ui<Text>("NazwaPoziomKlasa", rip);
        zdrowie.m_opisSmierci = Ui<Text>("OpisSmierci", rip);
        zdrowie.m_ikonaKlasy = Ui<Image>("IkonaKlasy", rip);
        zdrowie.m_zrodloDziwieku = dzwiek;
        zdrowie.m_dziwiekZgonu = new AudioClip { name = "Zgon" };
        Mana mana = gracz.AddComponent<Mana>();
        mana.m_iloscMany = mana.m_podstawowaIloscMaksymalnaMany = mana.m_iloscMaksymalnaMany = 100;
        mana.m_predkoscRegeneracjiPodstawowa = 10;
        mana.m_pasekMana = Ui<Image>("PasekMany", hud);
        mana.m_iloscManyT = Ui<Text>("TekstMany", hud);
        Ekwipunek ekwipunek = kontroler.m_ekwipunek = gracz.AddComponent<Ekwipunek>();
        ekwipunek.m_guiSkin = skorka;
        ekwipunek.m_komunikat = komunikat.gameObject;
        ekwipunek.m_komunikatUruchomSklep = "Press E to open the shop";
        ekwipunek.m_prefabWorkaZWyrzuconymPrzedmiotem = worek;
        ekwipunek.m_iloscZabitychMobowDoOtrzymaniaSmoczejMonety = 10;
        ekwipunek.m_iloscSmoczychMonetText = Ui<Text>("TekstSmoczychMonet", hud);
        ekwipunek.m_zrodloDziwieku = dzwiek;
        ekwipunek.m_dziwiekKupowaniaSprzedawania = new AudioClip { name = "Moneta" };
        ekwipunek.m_listaPosiadanychPrzedmiotow = Puste(16);
        ekwipunek.m_listaZalozonychPrzedmiotow = Puste(4);
        ekwipunek.m_oferty = Puste(4);
        Poziom poziom = gracz.AddComponent<Poziom>();
        poziom.m_iloscEXPT = Ui<Text>("TekstEXP", hud);
        poziom.m_poziomT = Ui<Text>("TekstPoziomu", hud);
        poziom.m_prefabNapis = napis;
        gracz.AddComponent<ZmianaNazwy>();
        Podnoszenie podnoszenie = gracz.AddComponent<Podnoszenie>();
        podnoszenie.m_trescKomunikatu = "Press E to pick up";
        podnoszenie.m_guiSkin = skorka;

        ZapisywanieStanuGry zapis = Obiekt("ZapisGry").AddComponent<ZapisywanieStanuGry>();
        zapis.m_gracz = gracz;
        // Health and the game menu share one save object, which points back at the player.
        zdrowie.m_zapis = menuGry.m_zapis = zapis;
        menuGry.m_canvasRIP = rip;
        menuGry.m_canvasHUD = hud;

        // At (3, 0) with radius 0.5, the shop trigger touches the player (radius 0.3) only within
        // a distance of 0.8, so not at the start.
        Oferty sklep = Obiekt("Sklep", null, 3, 0, "Sklep").AddComponent<Oferty>();
        sklep.m_idSprzedawanychPrzedmoitow = new[] { 1, 2, 3, 5 };
        sklep.m_oferty = Puste(4);
        sklep.m_iloscSlotowX = 4;
        sklep.m_iloscSlotowY = 1;
        Kolider(sklep.gameObject, 0.5f, true);
        // The clone at (3, 3) is renamed so that Ekran and Find show Portal rather than
        // Portal(Clone).
        Object.Instantiate(portal, new Vector3(3, 3), Quaternion.identity).name = "Portal";
        // A bare trigger at (0, -3) with no script of its own.
        Kolider(Obiekt("ZmianaNazwy", null, 0, -3, "ZmianaNazwy"), 0.5f, true);

        GameObject przeciwnik = Prefab("Przeciwnik");
        ZdrowiePrzeciwnika zdrowiePrzeciwnika = przeciwnik.AddComponent<ZdrowiePrzeciwnika>();
        zdrowiePrzeciwnika.m_zdrowie = zdrowiePrzeciwnika.m_maxZdrowie = 30;
        zdrowiePrzeciwnika.m_expZaZabicie = 50;
        zdrowiePrzeciwnika.m_napisIloscZycia = napis;
        zdrowiePrzeciwnika.m_czyDropiPortal = true;
        zdrowiePrzeciwnika.m_portal = portal;
        zdrowiePrzeciwnika.m_szansaNaDrop = 3;
        zdrowiePrzeciwnika.m_prefabWorka = worek;
        // Clones are shallow copies, so this m_drop list is shared by reference between the prefab
        // and every enemy cloned from it.
        zdrowiePrzeciwnika.m_drop.Add(new DropPrzemiot { m_idPrzedmiotu = 7, m_szansaNaDrop = 1 });
        zdrowiePrzeciwnika.m_drop.Add(new DropPrzemiot { m_idPrzedmiotu = 8, m_szansaNaDrop = 3 });
        Kolider(przeciwnik, 0.5f, true);
        // One enemy starts at (0, 3), three units from the player and outside their contact range
        // of 0.5 + 0.3.
        Object.Instantiate(przeciwnik, new Vector3(0, 3), Quaternion.identity).name = "Przeciwnik";
        Spawner spawner = Obiekt("Spawner", null, 0, -14).AddComponent<Spawner>();
        spawner.m_jednostkaPrefab = przeciwnik;
        spawner.m_czasSpawnowania = spawner.m_czasDoSpawnu = 10;

        // A standing monster projectile at (-3, 0); it touches the player once they are closer
        // than 0.3 + 0.3.
        Pocisk pociskPotwora = Obiekt("PociskPotwora", null, -3, 0).AddComponent<Pocisk>();
        pociskPotwora.m_atakMinDmg = pociskPotwora.m_atakMaxDmg = 60;
        pociskPotwora.m_odPotwora = "Slime";
        Kolider(pociskPotwora.gameObject, 0.3f, true);
        // A solid wall at (-6, 0): contact sends OnCollisionEnter2D to both sides, not trigger
        // messages.
        Kolider(Obiekt("Sciana", null, -6, 0), 0.5f, false);
    }
}
