using System.IO;
using UnityEngine;
using Xunit;

// Scena 0: MenuGlowne
public class TestyMenu : Pomoc
{
    [Fact]
    public void StartMenuPokazujeGlowneKlawiszeITworzyZapisIOpcje()
    {
        Gospodarz.ZaladujScene(0);
        Assert.Contains("ButtonGraj: ButtonGraj", Ekran);
        Assert.Null(GameObject.Find("WyborBohatera"));
        Assert.Null(GameObject.Find("Opcje"));
        Dane dane = Zapis;
        // On the first start, these defaults are written to the save.
        Assert.Equal((200f, 100f, 1, "Player", e_clasa.Brak, 100000), (dane.m_iloscZdrowia, dane.m_iloscMany, dane.m_poziom, dane.m_nazwaGracza, dane.m_klasa, dane.m_smoczeMonety));

        Gospodarz.ZaladujScene(0);
        Wpisz("klik ButtonGraj");
        Assert.Contains("OpisPostaci: Create new character", Ekran);
        Wpisz("klik ButtonPowrot", "klik ButtonOpcje");
        Assert.Contains("SliderGlosnoscPrzeciwnika: 75", Ekran);
    }

    [Fact]
    public void PrzyciskiPokazujaSwojePaneleAPowrotWraca()
    {
        Gospodarz.ZaladujScene(0);
        Wpisz("klik ButtonAutorzy");
        Assert.NotNull(GameObject.Find("Autorzy"));
        Assert.Null(GameObject.Find("GlowneKlawisze"));
        Wpisz("klik ButtonPowrot", "klik ButtonOpcje");
        Assert.NotNull(GameObject.Find("Opcje"));
        Wpisz("klik ButtonPowrot", "klik ButtonGraj");
        Assert.NotNull(GameObject.Find("WyborBohatera"));
        Wpisz("klik ButtonPowrot");
        Assert.NotNull(GameObject.Find("GlowneKlawisze"));
        Assert.Null(GameObject.Find("WyborBohatera"));
    }

    [Fact]
    public void Postac1OtwieraWyborKlasyAZapisanyCzarodziejWracaDoSwojejSceny()
    {
        Gospodarz.ZaladujScene(0);
        Wpisz("klik ButtonGraj", "klik ButtonPostac1");
        Assert.NotNull(GameObject.Find("WyborKlasy"));
        Wpisz("klik ButtonKlasaCzarodziej", "x50");

        // The reload must read back the wizard class saved in the previous run without offering a
        // class choice again.
        Gospodarz.ZaladujScene(0);
        Wpisz("klik ButtonGraj", "klik ButtonPostac1", "x50");
        Assert.Equal(e_clasa.Czarodzej, Z<PlayerController>("Gracz").m_klasa);
        Assert.Equal(e_clasa.Czarodzej, Zapis.m_klasa);

        // The class is set in the save data rather than through the menu, so the player must take
        // its class from the save.
        Graj(d => d.m_klasa = e_clasa.Ryba);
        Assert.Equal(e_clasa.Ryba, Z<PlayerController>("Gracz").m_klasa);
    }

    [Fact]
    public void NowaPostacWchodziDoGryZWartosciamiMenuIAutozapisWracaDoMenu()
    {
        Gospodarz.ZaladujScene(0);
        Wpisz("klik ButtonGraj", "klik ButtonPostac1", "klik ButtonKlasaSamurai", "RightArrow x50");
        Assert.Equal(e_clasa.Samurai, Z<PlayerController>("Gracz").m_klasa);
        Assert.Equal("Player", Z<PlayerController>("Gracz").m_nazwaGracza);
        Assert.Contains("TekstZdrowia: 200/200", Ekran);

        Gospodarz.ZaladujScene(0);
        Wpisz("klik ButtonGraj");
        Assert.Contains("OpisPostaci: Player, 1, Samurai", Ekran);
        // After deleting the character, Postac1 must again lead to class choice.
        Wpisz("klik UsunPostac", "klik ButtonPostac1", "klik ButtonKlasaCzarodziej");
        Assert.Equal(e_clasa.Czarodzej, Z<PlayerController>("Gracz").m_klasa);
    }

    [Fact]
    public void ZapisaneOpcjeWracajaPrzyNastepnymStarcie()
    {
        Gospodarz.ZaladujScene(0);
        // The scene is loaded twice so the option change happens on a later start, after the first
        // start has created the save and options.
        Gospodarz.ZaladujScene(0);
        Wpisz("klik ButtonOpcje", "suwak SliderGlosnoscGracza 10", "suwak SliderGlosnoscInnychObiektow 40", "klik ButtonZapiszZmianyOpcji");
        Gospodarz.ZaladujScene(0);
        Wpisz("klik ButtonOpcje");
        Assert.Contains("SliderGlosnoscGracza: 10", Ekran);
        Assert.Contains("SliderGlosnoscInnychObiektow: 40", Ekran);
        // This slider is left untouched, so it must keep its default of 75 after saving the other
        // two.
        Assert.Contains("SliderGlosnoscPowiadomien: 75", Ekran);
    }

    [Fact]
    public void UsunPostacResetujeZapisAWyjdzKonczyGre()
    {
        Graj(d => d.m_poziom = 5);
        Gospodarz.ZaladujScene(0);
        Wpisz("klik ButtonGraj", "klik UsunPostac");
        // Deleting the character resets the class and level even though level 5 was saved.
        Assert.Equal((e_clasa.Brak, 1), (Zapis.m_klasa, Zapis.m_poziom));
        Wpisz("klik ButtonWyjdz");
        Assert.True(Silnik.Wyjscie);
    }
}
