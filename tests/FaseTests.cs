/*
 * Plays the example levels through the Jogo helpers and checks the results in prefs, texts,
 * velocities and which named objects exist. Prefs persist between Correr calls inside one test,
 * because only the base constructor resets them, and several tests rely on that for records and
 * repeated runs. Timings build on Correr's 3.3 s wait, which covers the intro.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>Playing a level, from exemplo's level scenes.</summary>
public class FaseTests : Jogo
{
    [Fact]
    public void LevelSelectOpensTheIntroWhichStartsTheRunAfterItsTime()
    {
        Abrir("Menu");
        // Go loads the scene named by its argument. One second in, the intro still shows Fase2's
        // name and number, and the player has not moved.
        Clicar("GoScene", "Go", "Fase2");
        Motor.Esperar(1);
        Assert.Equal("Ponte Curta", Texto("textoNomeFaseGrande"));
        Assert.Equal("2", Texto("textoIndicadorFase"));
        Assert.Equal(0f, Player.transform.position.x);

        // This brings the total to 1 + 2.3 = 3.3 s, the same wait Correr uses, after which the
        // intro and its skip button are gone.
        Motor.Esperar(2.3f);
        Assert.False(Visivel("Intro"));
        Assert.False(Visivel("PularIntro"));
        float x = Player.transform.position.x;
        Motor.Esperar(1);
        // At a run speed of 3, x grows by about 3 in one second. The precision argument compares
        // to one decimal place.
        Assert.Equal(3f, Player.transform.position.x - x, 1);
    }

    [Fact]
    public void SkippingTheIntroRunsAtOnceAndALevelWithACreatorNamesIt()
    {
        Abrir("Fase6");
        Assert.Equal("Lucas", Texto("textoNomeFase2"));
        Assert.Equal("Lucas", Texto("textoNomeDoCriador"));
        // Abrir only steps two frames, so this is still the intro: the creator's name shows and
        // the big level-name panel does not.
        Assert.False(Visivel("nomeFaseGrande"));

        Clicar("Intro", "PularIntro");
        Assert.False(Visivel("Intro"));
        Assert.False(Visivel("PularIntro"));
        // After a skip the run starts at once, with no 3.3 s wait.
        Assert.Equal(3f, Player.rb.velocity.x);
    }

    [Fact]
    public void EachStrokeIsACountedLineThatBlinksRedAndVanishesAfterTheSkinsLifetime()
    {
        Correr();
        // A single stroke of four points: both the renderer and the collider get all four, and the
        // counter reads 1. Tracar then adds one two-point stroke, which makes 2, saved under
        // riscoFase_Fase1.
        Jogador.Desenhar(new[] { new Vector2(1, 0), new Vector2(2, 0.5f), new Vector2(3, 0), new Vector2(4, -0.5f) });
        var linha = GameObject.Find("Line");
        Assert.Equal(4, linha.GetComponent<LineRenderer>().positionCount);
        Assert.Equal(4, linha.GetComponent<EdgeCollider2D>().pointCount);
        Assert.Equal("1", Texto("textoLinhas"));
        Tracar(1);
        Assert.Equal(2, PlayerPrefs.GetInt("riscoFase_Fase1"));
        Assert.Equal("2", Texto("textoLinhas"));

        // The line is red by 2.15 s, and by 2.15 + 0.85 = 3 s the held reference compares equal to
        // null.
        Motor.Esperar(2.15f);
        Assert.Equal(Color.red, linha.GetComponent<LineRenderer>().startColor);
        Motor.Esperar(0.85f);
        Assert.True(linha == null);
    }

    [Fact]
    public void CoinsGoToTheWalletAndToTheLevelsCoins()
    {
        Correr();
        Tocar("Moeda1");
        // Each coin adds 1 both to the wallet (Dinheiro) and to the level's count (DinheiroFase),
        // so two coins give 2 in each.
        Tocar("Moeda2");
        Assert.Equal(2, PlayerPrefs.GetInt("Dinheiro"));
        Assert.Equal(2, PlayerPrefs.GetInt("DinheiroFase"));
        Assert.Equal("2", Texto("textoDinheiro"));
        Assert.False(Visivel("Moeda1"));
    }

    [Fact]
    public void ASpikeKillsOnceShowingGameOverAfterTheDeathAndTheAds()
    {
        // A record is saved beforehand, so the game-over panel must show the stored 3 and not this
        // run's line count.
        PlayerPrefs.SetInt("riscoRecorde_Fase1", 3);
        Correr();
        Assert.False(Advertisement.Banner.visivel);
        Tocar("Moeda1");
        Tocar("Espinho");
        // The enemy touch after the spike must not count a second death, so both death counters
        // stay at 1.
        Tocar("Inimigo");
        // Game over is still hidden at 1.4 s and shown by 1.6 s, together with the banner and
        // exactly one shown placement, "video".
        Motor.Esperar(1.4f);
        Assert.False(Visivel("gameOver"));
        Motor.Esperar(0.2f);
        Assert.Equal("3", Texto("gameOverRecordeDeLinhas"));
        Assert.Equal("1", Texto("qtdMoedas"));
        Assert.Equal(1, PlayerPrefs.GetInt("morte_Fase1"));
        Assert.Equal(1, PlayerPrefs.GetInt("morteTotal"));
        Assert.True(Advertisement.Banner.visivel);
        Assert.Equal(new[] { "video" }, Advertisement.Exibidos);
    }

    [Fact]
    public void AnEnemyKillsToo()
    {
        // Fase3 is opened, so the death is counted under the key built from that level's name.
        Correr(3);
        Tocar("Inimigo");
        Assert.True(Player.morreu);
        Assert.Equal(1, PlayerPrefs.GetInt("morte_Fase3"));
    }

    [Fact]
    public void AWinKeepsTheFewestLinesAsTheRecord()
    {
        // The pairs are lines drawn and the expected record. They run in order on the same prefs:
        // 2 sets the record to 2, 3 is worse and leaves it at 2, and 1 lowers it to 1.
        foreach (var (tracos, recorde) in new[] { (2, 2), (3, 2), (1, 1) })
        {
            Correr();
            Tracar(tracos);
            Vencer();
            Assert.True(Visivel("ganhou"));
            Assert.Equal(tracos.ToString(), Texto("totalLinhasFase"));
            Assert.Equal(recorde.ToString(), Texto("recordeDeLinhas"));
            Assert.Equal(recorde, PlayerPrefs.GetInt("riscoRecorde_Fase1"));
        }
        // Wins alone leave the total death count at zero.
        Assert.Equal(0, PlayerPrefs.GetInt("morteTotal"));
    }

    [Fact]
    public void HalfTheWinsOfferDoubleGoldInsteadOfTheWinPanel()
    {
        Correr();
        // The seed Vencer picks makes the draw land on the double-gold offer, so that panel
        // replaces ganhou while mudarFase still shows.
        Vencer(ouroDobrado: true);
        Assert.False(Visivel("ganhou"));
        Assert.True(Visivel("painelMensagemGoldDobrado"));
        Assert.True(Visivel("mudarFase"));
    }

    [Fact]
    public void ReviveReloadsWithThePlayerWhereItDiedFacingTheSameWayAndItsLines()
    {
        Correr();
        Tracar(1);
        // The flip item turns the run left, so the player dies heading left, 0.5 s later, away
        // from where the run began.
        Tocar("ItemVirar");
        Motor.Esperar(0.5f);
        Tocar("Espinho");
        var ondeMorreu = Player.transform.position;
        // This waits past the 1.6 s game-over delay so ReviverPlayer's button is there to click.
        Motor.Esperar(1.6f);
        Clicar("GameController", "ReviverPlayer");

        Assert.True(Visivel("Intro"));
        // Reviving restores x to two decimals, the leftward facing (about 180 degrees about y) and
        // the one saved line. Once the 3.3 s intro ends, the run resumes at -3.
        Assert.Equal(ondeMorreu.x, Player.transform.position.x, 2);
        Assert.True(Player.correrEsquerda);
        Assert.True(System.Math.Abs(Player.transform.rotation.AnguloY) > 170);
        Assert.Equal("1", Texto("textoLinhas"));
        Assert.Equal(1, PlayerPrefs.GetInt("riscoFase_Fase1"));
        Motor.Esperar(3.3f);
        Assert.Equal(-3f, Player.rb.velocity.x);
    }

    [Fact]
    public void PauseFreezesTimeAndResumingCountsThreeTwoOne()
    {
        Correr();
        // Pausar toggles. The first press freezes the player for a full second, and the second
        // starts a countdown that reads 3, then 2 by 0.6 s, with the player still frozen, and is
        // gone by 1.2 s, when speed 3 is back.
        Clicar("GameController", "Pausar");
        float x = Player.transform.position.x;
        Motor.Esperar(1);
        Assert.Equal(x, Player.transform.position.x);
        Assert.True(Visivel("menuPause"));

        Clicar("GameController", "Pausar");
        Assert.Equal("3", Texto("retornarGame"));
        Motor.Esperar(0.6f);
        Assert.Equal("2", Texto("retornarGame"));
        Assert.Equal(x, Player.transform.position.x);
        Motor.Esperar(0.6f);
        Assert.False(Visivel("retornarGame"));
        Assert.Equal(3f, Player.rb.velocity.x);
    }

    [Fact]
    public void RestartStartsTheLevelOverAndDeleteAllEmptiesThePrefs()
    {
        Correr();
        Tocar("Moeda1");
        // Recarregar starts the level over: the intro and the coin are back, x is 0 and the
        // level's coins are 0. DeletarTudo then leaves no pref at all.
        Clicar("Reload", "Recarregar");
        Assert.True(Visivel("Intro"));
        Assert.True(Visivel("Moeda1"));
        Assert.Equal(0f, Player.transform.position.x);
        Assert.Equal(0, PlayerPrefs.GetInt("DinheiroFase"));

        Clicar("Reload", "DeletarTudo");
        Assert.Empty(PlayerPrefs.Todos);
    }

    [Fact]
    public void TheTutorialStopsThePlayerUntilItIsClosed()
    {
        Correr();
        // The tutorial trigger holds the player at zero speed until FecharTutorial removes the
        // trigger and the exclamation mark.
        Tocar("Tutorial");
        Assert.Equal(0f, Player.rb.velocity.x);
        Assert.True(Visivel("panelTutorial"));
        Assert.True(Visivel("emojiExclamacao"));

        Clicar("Tutorial", "FecharTutorial");
        Assert.False(Visivel("Tutorial"));
        Assert.False(Visivel("emojiExclamacao"));
        Assert.Equal(3f, Player.rb.velocity.x);
    }

    [Fact]
    public void TheFlipItemTurnsTheRunEitherWay()
    {
        Correr();
        Tocar("ItemVirar");
        Assert.Equal(-3f, Player.rb.velocity.x);
        Assert.False(Visivel("ItemVirar"));

        // Fase5 already runs left at -3, so the flip item there turns the run right.
        Correr(5);
        Assert.Equal(-3f, Player.rb.velocity.x);
        Tocar("ItemVirar");
        Assert.Equal(3f, Player.rb.velocity.x);
    }

    [Fact]
    public void TheTimerRunsUntilGameOverOrTheWin()
    {
        Correr();
        // The timer reads about 3.3 right after Correr's wait, so it counts from the moment the
        // level opens. The second run, in the same test, checks that a win freezes it too.
        Assert.Equal(3.3f, float.Parse(Texto("cronometroText")), 1);
        Tocar("Espinho");
        string tempo = Texto("cronometroText");
        Motor.Esperar(1);
        Assert.Equal(tempo, Texto("cronometroText"));

        Correr();
        Vencer();
        tempo = Texto("cronometroText");
        Motor.Esperar(1);
        Assert.Equal(tempo, Texto("cronometroText"));
    }
}
