/*
 * Tests the Menu scene: camera panels, shop, statistics, language, sound, the Facebook link, coins
 * and scenery. Each test opens the menu through Abrir and then calls methods on named objects with
 * Clicar. Several tests reopen the menu or load a level in the middle to show that a choice saved
 * in PlayerPrefs, or an object kept across loads, survives the reload. Texts and sprite names are
 * read back by object name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The menu, from exemplo's Menu scene.</summary>
public class MenuTests : Jogo
{
    /// <summary>
    /// Ordered as PosicionarCamera indexes them: argument i shows paineis[i] and sends the camera
    /// toward Navegacao{i}.
    /// </summary>
    static readonly string[] paineis = { "titulo", "selecionarPersonagem", "selecionarFase", "creditos" };

    [Fact]
    public void TheMenuOpensOnTheTitleGlidesToEachPanelAndQuits()
    {
        Abrir("Menu");
        Assert.Equal(new[] { "titulo" }, paineis.Where(Visivel));
        // Visits 1, 2 and 3, then returns to 0. Each click leaves only that panel visible, and
        // after 0.5 s the camera only has to be nearer its target in x, not at it.
        foreach (int i in new[] { 1, 2, 3, 0 })
        {
            var antes = Camera.main.transform.position;
            Clicar("MenuPrincipal", "PosicionarCamera", i.ToString());
            Assert.Equal(new[] { paineis[i] }, paineis.Where(Visivel));
            Motor.Esperar(0.5f);
            float destino = GameObject.Find("Navegacao" + i).transform.position.x;
            Assert.True(System.Math.Abs(Camera.main.transform.position.x - destino) < System.Math.Abs(antes.x - destino));
        }
        Clicar("MenuPrincipal", "Sair");
        // Encerrado is the flag that Application.Quit sets.
        Assert.True(Motor.Encerrado);
    }

    [Fact]
    public void TheShopSellsColoursForCoinsAfterAConfirmation()
    {
        Abrir("Menu");
        // With 250 coins, Silver leaves 150. Blue then shows the not-enough-money panel, and
        // cancelling Indigo with NaoConfirmar keeps the 150.
        Clicar("MoneyGame", "Adicionar", "250");
        Clicar("Shop", "Selecionar2Silver");
        Assert.True(Visivel("PainelConfirmarCompra"));
        Clicar("Shop", "ConfirmarComprar");
        Assert.False(Visivel("PainelConfirmarCompra"));
        Assert.Equal("150", Texto("qtdDinheiro"));
        Assert.Equal(2, PlayerPrefs.GetInt("Linha"));
        Assert.Equal("SELECIONADO", Sprite("fundo2LinhaSilver"));
        Assert.True(Visivel("texto2CompradoSilver"));

        Clicar("Shop", "Selecionar4Blue");
        Assert.True(Visivel("PainelSemDinheiro"));
        Clicar("Shop", "Selecionar3Indigo");
        Clicar("Shop", "NaoConfirmar");
        Assert.False(Visivel("PainelConfirmarCompra"));
        Assert.Equal(150, PlayerPrefs.GetInt("Dinheiro"));
    }

    [Fact]
    public void TheChosenColourStaysChosenWhenTheMenuOpensAgainAndDrawsTheLines()
    {
        // 300 coins buy both Silver and Indigo. Reselecting Silver, already owned, takes effect
        // with no confirmation, and the menu reopened afterwards keeps Linha at 2.
        PlayerPrefs.SetInt("Dinheiro", 300);
        Abrir("Menu");
        foreach (var comprar in new[] { "Selecionar2Silver", "Selecionar3Indigo" })
        {
            Clicar("Shop", comprar);
            Clicar("Shop", "ConfirmarComprar");
        }
        Clicar("Shop", "Selecionar2Silver");
        Abrir("Menu");
        Assert.Equal(2, PlayerPrefs.GetInt("Linha"));
        Assert.Equal("SELECIONADO", Sprite("fundo2LinhaSilver"));
        Assert.Equal("naoSelecionado", Sprite("fundo3LinhaIndigo"));
        Assert.True(Visivel("texto3CompradoIndigo"));

        Correr();
        Tracar(1);
        // The Silver colour is checked with the stub's exact per-channel Color comparison.
        Assert.Equal(new Color(0.75f, 0.75f, 0.75f), GameObject.Find("Line").GetComponent<LineRenderer>().startColor);
    }

    [Fact]
    public void StatisticsShowTheDeathsInTheChosenLanguage()
    {
        // The deaths are preset and Idioma is unset (read as 0), so the first texts come in
        // Portuguese.
        PlayerPrefs.SetInt("morte_Fase1", 1);
        PlayerPrefs.SetInt("morte_Fase3", 2);
        PlayerPrefs.SetInt("morteTotal", 3);
        Abrir("Menu");
        Clicar("Estatisticas", "MostrarMenu");
        Assert.Equal("Level 1- Mortes: 1", Texto("mortes1"));
        Assert.Equal("Level 3- Mortes: 2", Texto("mortes3"));
        Assert.Equal("Total de Mortes: 3", Texto("totalMortes"));
        // MostrarLinhas hides the deaths panel, and the second MostrarMenu closes the statistics
        // opened by the first.
        Clicar("Estatisticas", "MostrarLinhas");
        Assert.False(Visivel("PanelMortes"));
        Assert.False(Visivel("textoTotalMortes"));
        Clicar("Estatisticas", "MostrarMenu");
        Assert.False(Visivel("estatisticas"));

        // The language is changed straight in prefs, and the texts filled by the next
        // MostrarMortes and MostrarMenu come out in English, with no reload.
        PlayerPrefs.SetInt("Idioma", 1);
        Clicar("Estatisticas", "MostrarMortes");
        Clicar("Estatisticas", "MostrarMenu");
        Assert.Equal("Level 3- Deaths: 2", Texto("mortes3"));
        Assert.Equal("Total Deaths: 3", Texto("totalMortes"));
        Assert.Equal("Deaths", Texto("bntMortes"));
    }

    [Fact]
    public void TheLanguageSwitchesEveryTextAndIsKept()
    {
        Abrir("Menu");
        // Trocar flips between 0 and 1 and saves the value under Idioma, so a reopened menu stays
        // in English. Traduzir("ENG") sets English directly.
        Clicar("BotaoIdioma", "Trocar");
        Assert.Equal("Play", Texto("TextoJogar"));
        Assert.Equal("eng", Sprite("BotaoIdioma"));
        Assert.Equal(1, PlayerPrefs.GetInt("Idioma"));
        Abrir("Menu");
        Assert.Equal("Play", Texto("TextoJogar"));
        Clicar("BotaoIdioma", "Trocar");
        Assert.Equal("Jogar", Texto("TextoJogar"));

        Clicar("Idioma", "Traduzir", "ENG");
        Assert.Equal("Play", Texto("TextoJogar"));
        Assert.Equal(1, PlayerPrefs.GetInt("Idioma"));
    }

    [Fact]
    public void SoundMutesAndUnmutesAndTheMusicSurvivesLoadsAsOneCopy()
    {
        Abrir("Menu");
        // Muting sets the volume to 0 and the sprite to "off". Both survive a trip to Fase1 and
        // back, and the music object still exists only once at the root.
        Clicar("BotaoSom", "MuteOnOff");
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("off", Sprite("BotaoSom"));
        Abrir("Fase1");
        Abrir("Menu");
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("off", Sprite("BotaoSom"));
        Clicar("BotaoSom", "MuteOnOff");
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal(0, PlayerPrefs.GetInt("Mute"));
        Assert.Single(Motor.Raizes, g => g.name == "SomDeFundo");
    }

    [Fact]
    public void TheFacebookPageOpensInTheAppWhenInstalledElseInTheBrowser()
    {
        Abrir("Menu");
        Clicar("Facebook", "AbrirFacebook");
        Assert.Contains("Abrindo https://www.facebook.com/", Saida.ToString());
        Aparelho.PacotesInstalados.AddRange(new[] { "com.android.chrome", "com.facebook.katana" });
        Clicar("Facebook", "AbrirFacebook");
        Assert.Contains("Abrindo fb://page/", Saida.ToString());
    }

    [Fact]
    public void MoneyGamePaysNeverBelowZeroAndAddsOnTheSavedCoins()
    {
        // 60 + 50 = 110, and paying 80 leaves 30. Paying 500 stops at 0, both on screen and in
        // prefs.
        PlayerPrefs.SetInt("Dinheiro", 60);
        Abrir("Menu");
        Assert.Equal("60", Texto("infoDinheiro"));
        Clicar("MoneyGame", "Adicionar", "50");
        Clicar("MoneyGame", "Pagar", "80");
        Assert.Equal("30", Texto("infoDinheiro"));
        Clicar("MoneyGame", "Pagar", "500");
        Assert.Equal("0", Texto("infoDinheiro"));
        Assert.Equal(0, PlayerPrefs.GetInt("Dinheiro"));
    }

    [Fact]
    public void TheSceneryMovesAndTheExampleGameOverShowsTheRanking()
    {
        Abrir("Menu");
        // In 2 s the clouds move about 1 unit and the background's texture offset reaches about
        // 0.2, both compared to one decimal place.
        var nuvens = GameObject.Find("Nuvens").transform.position.x;
        Motor.Esperar(2);
        Assert.Equal(nuvens + 1, GameObject.Find("Nuvens").transform.position.x, 1);
        Assert.Equal(0.2f, GameObject.Find("Fundo").GetComponent<Renderer>().material.mainTextureOffset.x, 1);
        Assert.Equal("android", Sprite("IconeDaLoja"));

        Abrir("Fase1");
        // Jogador.Clicar is called directly, without the helper, so no frames are stepped before
        // the ranking objects are checked.
        Assert.True(Jogador.Clicar("GameControllerExemple", "GameOver"));
        Assert.True(Visivel("Leaderboard"));
        Assert.True(Visivel("FacebookAndPlayfab"));
    }
}
