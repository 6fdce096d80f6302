/*
 * Drives the game through the helpers inherited from Jogo and checks the Facebook and PlayFab
 * ranking it shows. Each test wins the level by drawing a number of lines, clicks buttons on the
 * FacebookAndPlayfab object, and waits on Motor so the simulated requests can finish. It then
 * reads the leaderboard rows back as text. The second test seeds another player straight through
 * the PlayFab client before the game logs in, so the global ranking has two rows.
 */
using System.Collections.Generic;
using System.Linq;
using Facebook.Unity;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Facebook login and the PlayFab ranking of the level.</summary>
public class RankingTests : Jogo
{
    /// <summary>Wins Fase1 with that many lines and logs in, waiting for the ranking.</summary>
    static void VencerELogar(int linhas)
    {
        Correr();
        Tracar(linhas);
        Vencer();
        Clicar("FacebookAndPlayfab", "Login");
        Motor.Esperar(3);
    }

    static List<string> Ranking()
    {
        var conteudo = GameObject.Find("ScrollContent").transform;
        // Only active rows are read, so hidden rows under ScrollContent are left out. Each row
        // becomes rank, name and score joined by spaces, such as "1 Maria Silva 4".
        return Enumerable.Range(0, conteudo.childCount).Select(conteudo.GetChild).Where(linha => linha.gameObject.activeSelf).Select(linha => linha.Find("FriendRank").GetComponent<Text>().text + " " + linha.Find("FriendName").GetComponent<Text>().text
            + " " + linha.Find("FriendScore").GetComponent<Text>().text).ToList();
    }

    [Fact]
    public void LoginGreetsThePlayerPostsTheRecordAndShowsTheRanking()
    {
        VencerELogar(4);
        Assert.Equal("Hello Maria", Texto("DialogUsername"));
        Assert.Equal(new[] { "1 Maria Silva 4" }, Ranking());
        Assert.False(Visivel("DialogLoggedOut"));
    }

    [Fact]
    public void TheGlobalRankingPutsFewerLinesFirstAndTheFriendsRankingHoldsThePlayer()
    {
        string token = FB.AdicionarConta("200002", "Ana Costa");
        PlayFabSettings.TitleId = "5E1A7";
        // The callbacks are null, so this seeding does not check whether the calls succeed.
        PlayFabClientAPI.LoginWithFacebook(new LoginWithFacebookRequest { AccessToken = token, CreateAccount = true }, null, null);
        PlayFabClientAPI.UpdateUserTitleDisplayName(new UpdateUserTitleDisplayNameRequest { DisplayName = "200002" }, null, null);
        // The stored value -2 is later shown as score 2, ranked ahead of Maria's 4 lines.
        PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest { Statistics = new List<StatisticUpdate> { new StatisticUpdate { StatisticName = "RankingFase1", Value = -2 } } }, null, null);

        VencerELogar(4);
        Assert.Equal(new[] { "1 Ana Costa 2", "2 Maria Silva 4" }, Ranking());

        Clicar("FacebookAndPlayfab", "RankingFriends");
        Motor.Esperar(2.5f);
        Assert.Equal(new[] { "1 Maria Silva 4" }, Ranking());
        // While the friends view is open, its own button is not interactable.
        Assert.False(GameObject.Find("bntRankingFriends").GetComponent<Button>().interactable);

        Clicar("FacebookAndPlayfab", "RankingGeral");
        Motor.Esperar(2.5f);
        // Going back to the global view brings back both rows, Ana's and Maria's.
        Assert.Equal(2, Ranking().Count);
    }

    [Fact]
    public void SharingAndLoadingNeedALoginAndLogoutShowsTheLoggedOutDialog()
    {
        Correr();
        Tracar(3);
        Vencer();
        Clicar("FacebookAndPlayfab", "ShareWithFacebook");
        Clicar("FacebookAndPlayfab", "LoadLeaderBoard");
        // Without a login, both clicks only write these messages to Saida.
        Assert.Contains("Can not share with Facebook without login.", Saida.ToString());
        Assert.Contains("Unable to load Leaderboard Data without login.", Saida.ToString());

        Clicar("FacebookAndPlayfab", "Login");
        Motor.Esperar(3);
        Clicar("FacebookAndPlayfab", "ShareWithFacebook");
        Assert.Contains("[Facebook] compartilhado: Linhas https://example.com/jogo", Saida.ToString());

        Clicar("FacebookAndPlayfab", "LogoutFB");
        Assert.True(Visivel("DialogLoggedOut"));
        Assert.False(Visivel("DialogLoggedIn"));
        Assert.False(Visivel("Leaderboard"));

        // Another account logs in on this device: it gets its own PlayFab login and ranking row.
        FB.DefinirContaDoAparelho("200002", "Ana Costa");
        Clicar("FacebookAndPlayfab", "Login");
        Motor.Esperar(3);
        Assert.Equal("Hello Ana", Texto("DialogUsername"));
        // The same 3-line win is posted for Ana, and her row comes second.
        Assert.Contains("2 Ana Costa 3", Ranking());
    }
}
