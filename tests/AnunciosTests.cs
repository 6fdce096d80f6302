/*
 * Drives the banner and rewarded-video flow through the Jogo helpers. Correr opens a level and
 * waits out its intro, and Tocar and Clicar act on named objects and then step two frames. The
 * asserts read Advertisement's banner flag and its Exibidos list along with prefs, texts and which
 * objects exist. Each test starts from the empty state built by the Jogo constructor, so coins set
 * here stay inside their test.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>Rewarded videos: AdsScript over the ad service stand-in.</summary>
public class AnunciosTests : Jogo
{
    [Fact]
    public void TheBannerShowsAtTheEndOfARunAndHidesWhenOneStarts()
    {
        // The banner is shown before the run, so the first assert proves that starting a run hides
        // it.
        Advertisement.Banner.Show("banner");
        Correr();
        Assert.False(Advertisement.Banner.visivel);
        Tocar("Espinho");
        Assert.True(Advertisement.Banner.visivel);
        Clicar("GameController", "ReviverPlayer");
        Assert.False(Advertisement.Banner.visivel);

        // Reviving plays the level's intro again, and waiting 3.3 s, as Correr does, lets the run
        // begin before the win.
        Motor.Esperar(3.3f);
        Vencer();
        Assert.True(Advertisement.Banner.visivel);
        Clicar("GameController", "Jogar");
        Assert.False(Advertisement.Banner.visivel);
    }

    [Fact]
    public void AVideoAtGameOverGivesTheInspectorsRewardThenClosingRestoresGameOver()
    {
        PlayerPrefs.SetInt("Dinheiro", 10);
        Correr();
        Tocar("Espinho");
        // FaseTests shows gameOver appearing between 1.4 and 1.6 s after a death, so the video
        // offer is clicked on a finished game over.
        Motor.Esperar(1.6f);
        Clicar("VerVideoPorDinheiro", "ShowPanelGameOVer");
        Assert.True(Visivel("painelMensagemGameOver"));
        Clicar("VerVideoPorDinheiro", "VerVideo");
        // The reward is read from the component rather than written as a literal: with 10 coins
        // saved, the wallet must hold 10 plus that value.
        Assert.Equal(10 + AdsScript.Instance.recompensa, PlayerPrefs.GetInt("Dinheiro"));
        Assert.Equal((10 + AdsScript.Instance.recompensa).ToString(), Texto("textoDinheiro"));
        Assert.True(Visivel("painelMensagemGanhouMoedasGameOver"));
        Assert.Contains("rewardedVideo", Advertisement.Exibidos);

        Clicar("VerVideoPorDinheiro", "CloseAllPanels");
        Assert.False(Visivel("painelMensagemGameOver"));
        Assert.False(Visivel("painelMensagemGanhouMoedasGameOver"));
        Assert.True(Visivel("gameOver"));
    }

    [Fact]
    public void TheDoubleGoldVideoGivesTheLevelsCoinsAgainThenClosingRestoresTheWin()
    {
        Correr();
        Tocar("Moeda1");
        Tocar("Moeda2");
        Vencer(ouroDobrado: true);
        Clicar("VerVideoPorDinheiro", "BonusDinheiro");
        // The two coins already gave 2, and the bonus pays the level's 2 coins again, so the total
        // is 2 + 2 = 4.
        Assert.Equal(4, PlayerPrefs.GetInt("Dinheiro"));
        Assert.Equal("4", Texto("textoDinheiro"));
        Assert.True(Visivel("painelMensagemGanhouGoldDobrado"));

        Clicar("VerVideoPorDinheiro", "CloseAllPanels");
        Assert.False(Visivel("painelMensagemGoldDobrado"));
        Assert.True(Visivel("ganhou"));
    }
}
