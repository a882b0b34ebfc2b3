using System.Linq;
using UnityEngine;
using Xunit;

// Sceny 1 i 2: zapis, HUD, ruch, atak, umiejetnosci, portal, nazwa, przeciwnicy, poziom, smierc
public class TestyGry : Pomoc
{
    [Fact]
    public void GraWczytujeZapisAAutozapisPokazujeGoWMenu()
    {
        Graj(d => { d.m_iloscZdrowia = 100; d.m_nazwaGracza = "Zbyszek"; d.m_smoczeMonety = 42; d.m_iloscEXP = 30; d.m_zalozonaZbroja = 3; d.m_slot2 = 7; });
        Assert.Contains("TekstSmoczychMonet: 42", Ekran);
        Assert.Contains("TekstEXP: 30/100", Ekran);
        Assert.Equal("Zbyszek", Z<PlayerController>("Gracz").m_nazwaGracza);
        Assert.Equal((3, 7), (Ekwipunek.m_listaZalozonychPrzedmiotow[2].m_id, Posiadane[1].m_id));

        Wpisz("x50");
        Assert.InRange(Zapis.m_iloscZdrowia, 100.5f, 101.5f);
        Assert.Equal((3, 7, 42), (Zapis.m_zalozonaZbroja, Zapis.m_slot2, Zapis.m_smoczeMonety));
        Gospodarz.ZaladujScene(0);
        Wpisz("klik ButtonGraj");
        Assert.Contains("OpisPostaci: Zbyszek, 1, Samurai", Ekran);
        Assert.Contains("IkonaPostaci: 1.00 IkonyKlasy/Samurai", Ekran);
    }

    [Fact]
    public void HudRegenerujeDoMaksimumPowiekszonegoPrzedmiotami()
    {
        Graj(d => { d.m_iloscZdrowia = 249; d.m_maxIloscZdrowia = 250; d.m_iloscMany = 50; d.m_zalozonaZbroja = 3; d.m_zalozonyPierscien = 4; });
        Wpisz("x100");
        Assert.Contains("TekstZdrowia: 250/250", Ekran);
        Assert.Contains("PasekZdrowia: 1.00 ", Ekran);
        Mana mana = Z<Mana>("Gracz");
        Assert.Equal(150f, mana.m_iloscMaksymalnaMany);
        Assert.InRange(mana.m_iloscMany, 51.5f, 52.5f);
        Assert.Contains(Ekran, w => w.StartsWith("TekstMany: 5") && w.EndsWith("/150"));
        Assert.Contains("TekstPoziomu: 1", Ekran);
    }

    [Fact]
    public void StrzalkiRuszajaGraczaZPredkosciaPrzedmiotow()
    {
        Graj(d => d.m_zalozonaUmiejetnosc = 5);
        Wpisz("RightArrow UpArrow x10");
        Assert.Equal("(1.20, 1.20, 0.00)", Gracz.position.ToString());
        Animator animator = Z<Animator>("Gracz");
        Assert.True(animator.GetBool("MoveRight") && animator.GetBool("MoveUp"));
        Assert.False(animator.GetBool("MoveLeft") || animator.GetBool("MoveDown"));
    }

    [Fact]
    public void StrzalLeciDoKursoraIZnikaNaScianieAlboPo3Sekundach()
    {
        Graj(d => d.m_zalozonaBron = 1);
        Wpisz("@0,300 Mouse0");
        Pocisk pocisk = Z<Pocisk>("PociskGracza(Clone)");
        Assert.True(pocisk.m_atakGracza);
        Assert.Equal((12, 16), (pocisk.m_atakMinDmg, pocisk.m_atakMaxDmg));
        Assert.Equal("IkonyAtaku/Katana", pocisk.GetComponent<SpriteRenderer>().sprite.name);
        Assert.True(pocisk.GetComponent<Rigidbody2D>().velocity.x < 0);
        Wpisz("x60");
        Assert.Equal(0, Ile("PociskGracza(Clone)"));

        Wpisz("@800,600 Mouse0", "x140");
        Assert.Equal(1, Ile("PociskGracza(Clone)"));
        Wpisz("x20");
        Assert.Equal(0, Ile("PociskGracza(Clone)"));
    }

    [Fact]
    public void BezBroniNieMaStrzalu()
    {
        Graj();
        Wpisz("@400,0 Mouse0");
        Assert.Equal(0, Ile("PociskGracza(Clone)"));
    }

    [Fact]
    public void ZwojUTDajePredkoscIAtakNaSwojCzasZaMane()
    {
        Graj(d => d.m_zalozonaUmiejetnosc = 6);
        Wpisz("Space", "");
        Statystyki statystyki = Z<Statystyki>("Gracz");
        Assert.Equal((20, 20), (statystyki.m_predkosc, statystyki.m_predkoscAtaku));
        Assert.InRange(Z<Mana>("Gracz").m_iloscMany, 10f, 10.1f);
        Wpisz("x360");
        Assert.Equal((10, 10), (statystyki.m_predkosc, statystyki.m_predkoscAtaku));
    }

    [Fact]
    public void ZwojBezDosycManyNicNieRobi()
    {
        Graj(d => { d.m_zalozonaUmiejetnosc = 5; d.m_iloscMany = 30; });
        Wpisz("Space", "");
        Assert.Equal(10, Z<Statystyki>("Gracz").m_predkosc);
        Assert.InRange(Z<Mana>("Gracz").m_iloscMany, 30f, 30.1f);
    }

    [Fact]
    public void PortalPokazujeKomunikatAEPrzenosi()
    {
        Graj();
        Wpisz("RightArrow UpArrow x25");
        Assert.Contains("TextKomunikat: Press E to enter the portal", Ekran);
        Wpisz("E");
        Assert.Equal("(8.00, 8.00, -1.00)", Gracz.position.ToString());
    }

    [Fact]
    public void ZmianaNazwyBierzeWpisanaNazweAAnulujZamyka()
    {
        Graj();
        Wpisz("DownArrow x25");
        Assert.Contains("TextKomunikat: Press E to change your name", Ekran);
        Wpisz("E", "wpisz InputFieledNowaNazwa Zbyszek", "klik ButtonZmienNazwe");
        Assert.Equal("Zbyszek", Z<PlayerController>("Gracz").m_nazwaGracza);
        Assert.Null(GameObject.Find("CanvasZmienNazwe"));
        Wpisz("E");
        Assert.Contains("InputFieledNowaNazwa: []", Ekran);
        Wpisz("klik ButtonAnuluj");
        Assert.Null(GameObject.Find("CanvasZmienNazwe"));
    }

    [Fact]
    public void TrafionyPrzeciwnikTraciZdrowieAPrzySmierciDajeWorekExpIMonete()
    {
        Graj(d => d.m_zalozonaBron = 1);
        Z<ZdrowiePrzeciwnika>("Przeciwnik").m_zdrowie = 20;
        Ekwipunek.m_iloscZabitychMobowDoOtrzymaniaSmoczejMonety = 1;
        Wpisz("@400,0 Mouse0", "x25");
        Assert.Matches(@"^-1[2-5] \[[5-8]\]$", Z<TextMesh>("Napis(Clone)").text);
        Wpisz("@400,0 Mouse0", "x25");
        Assert.Equal(0, Ile("Przeciwnik"));
        Assert.Contains(Silnik.Scena, g => g.name == "Worek(Clone)" && g.GetComponent<PodnoszonyPrzedimot>().m_id == 7);
        Assert.Equal(50f, Z<Poziom>("Gracz").m_iloscEXP);
        Assert.Equal((100001, 10), (Ekwipunek.m_iloscSmoczychMonet, Ekwipunek.m_iloscZabitychMobowDoOtrzymaniaSmoczejMonety));
        Wpisz("x1500");
        Assert.Equal(0, Ile("Worek(Clone)"));
    }

    [Fact]
    public void DosycExpPodnosiPoziomIOdnawiaZdrowieIMane()
    {
        Graj(d => { d.m_iloscEXP = 120; d.m_iloscZdrowia = 50; d.m_iloscMany = 10; });
        Poziom poziom = Z<Poziom>("Gracz");
        Assert.Equal((2, 20f), (poziom.m_poziom, poziom.m_iloscEXP));
        Assert.Equal(110f, poziom.m_wymaganyEXP, 3);
        Assert.Equal("Level up!", Z<TextMesh>("Napis(Clone)").text);
        Wpisz("x2");
        Assert.Contains("TekstZdrowia: 266/266", Ekran);
        Assert.Contains("TekstMany: 133/133", Ekran);
        Assert.Contains("TekstPoziomu: 2", Ekran);
        poziom.m_iloscEXP = 110;
        Wpisz("x2");
        Assert.Contains("TekstZdrowia: 355/355", Ekran);
        Assert.Contains("TekstMany: 177/177", Ekran);
    }

    [Fact]
    public void SpawnerTworzyPrzeciwnikaCoSwojCzas()
    {
        Graj();
        Wpisz("x510");
        Assert.Equal(1, Ile("Przeciwnik(Clone)"));
    }

    [Fact]
    public void SpawnerCzekaGdyGraczJestBlisko()
    {
        Graj();
        Wpisz("DownArrow x50", "x600");
        Assert.Equal(0, Ile("Przeciwnik(Clone)"));
    }

    [Fact]
    public void PociskPotworaRaniAPrzyZeruPokazujeEkranSmierci()
    {
        Graj();
        Wpisz("LeftArrow x25");
        Assert.Equal("-60 [140]", Z<TextMesh>("Napis(Clone)").text);
        Wpisz("RightArrow x10", "LeftArrow x10", "RightArrow x10", "LeftArrow x10", "RightArrow x10", "LeftArrow x10");
        Assert.Contains("NazwaPoziomKlasa: Player, 1, Samurai", Ekran);
        Assert.Contains("OpisSmierci: killed by: Slime", Ekran);
        Assert.Contains("IkonaKlasy: 1.00 IkonyKlasy/Samurai", Ekran);
        Assert.Null(GameObject.Find("CanvasHUD"));
        Wpisz("x60");
        Assert.Equal(e_clasa.Brak, Zapis.m_klasa);
    }

    [Fact]
    public void PancerzZmniejszaObrazenia()
    {
        Graj(d => d.m_zalozonaZbroja = 3);
        Wpisz("LeftArrow x25");
        Assert.Equal("-50 [150]", Z<TextMesh>("Napis(Clone)").text);
    }

    [Fact]
    public void EkranSmierciKontynuacjaResetujeZapisAMenuWracaDoMenu()
    {
        Graj(d => d.m_iloscZdrowia = 50);
        Wpisz("LeftArrow x25", "x50", "klik ButtonKontynuacja");
        Assert.NotNull(GameObject.Find("CanvasMenu"));
        Assert.Equal(e_clasa.Brak, Zapis.m_klasa);

        Graj(d => d.m_iloscZdrowia = 50);
        Wpisz("LeftArrow x25", "klik ButtonMenu");
        Assert.NotNull(GameObject.Find("CanvasMenu"));
    }
}
