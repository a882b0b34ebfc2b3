using System.Linq;
using UnityEngine;
using Xunit;

// Ekwipunek, zalozone przedmioty, sklep i podnoszenie workow
public class TestyEkwipunku : Pomoc
{
    [Fact]
    public void EkwipunekPokazujeSiatkePrzeciagaUzywaIWyrzuca()
    {
        Graj(d => { d.m_slot1 = 1; d.m_slot2 = 7; });
        Wpisz("I", "@10,120");
        Assert.Equal(20, Ekran.Count(w => w.StartsWith("SlotEQ")));
        Assert.Contains("ikona (4, 108, 56, 72): Ikony/Katana", Ekran);
        Assert.Contains(Ekran, w => w.StartsWith("Opis (10, 120, 150, 200): <color=#153312>Katana") && w.Contains("Min DMG: 10"));

        Posiadane[2] = new Przedmiot { m_id = 7, m_iloscWStaku = 3, m_maxIloscWStaku = 10 };
        Wpisz("x50", "@10,270 Mouse1", "");
        Assert.Contains("IloscWStaku (4, 264, 56, 72): 2", Ekran);

        Wpisz("@10,120 MouseDrag", "@70,120 MouseUp");
        Assert.Equal((0, 1), (Posiadane[0].m_id, Posiadane[4].m_id));
        Wpisz("@70,120 MouseDrag", "@10,200 MouseUp");
        Assert.Equal((7, 1), (Posiadane[4].m_id, Posiadane[1].m_id));
        Wpisz("@10,200 MouseDrag", "@500,500 Mouse0");
        Assert.Equal(0, Posiadane[1].m_id);
        Assert.Equal(1, Z<PodnoszonyPrzedimot>("Worek(Clone)").m_id);
        Wpisz("@10,120 MouseDrag", "@500,500 Mouse0");
        Assert.Equal(1, Ile("Worek(Clone)"));
        Wpisz("@70,120 MouseDrag", "@10,350 MouseUp Mouse0");
        Assert.Equal(7, Posiadane[3].m_id);
    }

    [Fact]
    public void PrzedmiotKlasyGraczaZakladaSieNaPasekIWracaZNiego()
    {
        Graj(d => d.m_slot1 = 1);
        Assert.Equal(4, Ekran.Count(w => w.StartsWith("SlotEQ")));
        Wpisz("I", "@10,120 MouseDrag", "@90,40 MouseUp", "");
        Assert.Equal((1, 0), (Ekwipunek.m_listaZalozonychPrzedmiotow[0].m_id, Posiadane[0].m_id));
        Assert.Equal(10, Z<Statystyki>("Gracz").m_minDMG);
        Wpisz("@10,40 MouseDrag", "@10,120 MouseUp", "");
        Assert.Equal((0, 1), (Ekwipunek.m_listaZalozonychPrzedmiotow[0].m_id, Posiadane[0].m_id));
        Assert.Equal(0, Z<Statystyki>("Gracz").m_minDMG);
    }

    [Fact]
    public void PrzedmiotInnejKlasyNieZakladaSie()
    {
        Graj(d => d.m_slot1 = 2);
        Wpisz("I", "@10,120 MouseDrag", "@10,40 MouseUp", "@10,120 MouseUp");
        Assert.Equal((0, 2), (Ekwipunek.m_listaZalozonychPrzedmiotow[0].m_id, Posiadane[0].m_id));
    }

    [Fact]
    public void ZajetySlotOdsylaPrzedmiotNaMiejsce()
    {
        Graj(d => { d.m_zalozonaBron = 1; d.m_slot1 = 7; d.m_slot3 = 1; });
        Wpisz("I", "@10,270 MouseDrag", "@90,40 MouseUp");
        Assert.Equal(1, Posiadane[2].m_id);
        Assert.Equal(0, Ekwipunek.m_listaZalozonychPrzedmiotow[1].m_id);
        Wpisz("@10,40 MouseDrag", "@10,120 MouseUp");
        Assert.Equal((7, 1), (Posiadane[0].m_id, Posiadane[2].m_id));
    }

    [Fact]
    public void SklepKupujeDoPierwszegoWolnegoSlotuISkupujePrzedmioty()
    {
        Graj(d => d.m_slot1 = 7);
        Wpisz("RightArrow x25");
        Assert.Contains("TextKomunikat: Press E to open the shop", Ekran);
        Wpisz("E");
        Assert.Contains("ikona (300, 18, 56, 72): Ikony/Staff", Ekran);
        Wpisz("@250,40 Mouse0");
        Assert.Equal((1, 99500), (Posiadane[1].m_id, Ekwipunek.m_iloscSmoczychMonet));
        Wpisz("I", "@10,120 Mouse0");
        Assert.Equal((0, 99505), (Posiadane[0].m_id, Ekwipunek.m_iloscSmoczychMonet));
        Wpisz("E");
        Assert.Contains("TextKomunikat: Press E to open the shop", Ekran);
    }

    [Fact]
    public void OtwartySklepBezMonetNicNieSprzedajeINieRuszaGracza()
    {
        Graj(d => d.m_smoczeMonety = 100);
        Wpisz("RightArrow x25", "E", "@250,40 Mouse0", "LeftArrow x10");
        Assert.Equal((0, 100), (Posiadane[0].m_id, Ekwipunek.m_iloscSmoczychMonet));
        Assert.Equal(2.5f, Gracz.position.x, 3);
    }

    [Fact]
    public void JednoEPodnosiWorekDoWolnegoSlotuAlboNaStos()
    {
        Graj(d => d.m_zalozonaBron = 1);
        ZdrowiePrzeciwnika przeciwnik = Z<ZdrowiePrzeciwnika>("Przeciwnik");
        przeciwnik.m_zdrowie = 1;
        przeciwnik.m_czyDropiPortal = false;
        przeciwnik.m_drop[1] = przeciwnik.m_drop[0];
        Wpisz("@400,0 Mouse0", "x25", "UpArrow x25", "@270,40");
        Assert.Contains("TextKomunikat: Press E to pick up", Ekran);
        Assert.Contains("ikona (260, 18, 56, 72): Ikony/Apple", Ekran);
        Assert.Contains(Ekran, w => w.StartsWith("Opis") && w.Contains("Apple"));
        Wpisz("E");
        Assert.Equal((7, 1f), (Posiadane[0].m_id, Posiadane[0].m_iloscWStaku));
        Wpisz("", "E");
        Assert.Equal((7, 2f), (Posiadane[0].m_id, Posiadane[0].m_iloscWStaku));
        Assert.Equal(0, Ile("Worek(Clone)"));
    }

    [Fact]
    public void PelnyStosIdzieDoWolnegoSlotu()
    {
        Graj(d => { d.m_slot1 = 1; d.m_slot2 = 1; });
        Wpisz("I", "@10,120 MouseDrag", "@500,500 Mouse0", "E");
        Assert.Equal((1, 1f, 1f), (Posiadane[0].m_id, Posiadane[0].m_iloscWStaku, Posiadane[1].m_iloscWStaku));
    }
}
