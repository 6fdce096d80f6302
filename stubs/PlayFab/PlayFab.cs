// Stand-in for the PlayFab client SDK (PlayFab, PlayFab.ClientModels), a game server: kept in
// memory, no network. Accounts by Facebook token (checked with the Facebook stand-in), display
// names, statistics (last value kept) and leaderboards, per title. Answers arrive on a later frame.
using System;
using System.Collections.Generic;
using System.Linq;
using PlayFab.ClientModels;
using UnityEngine;

namespace PlayFab
{
    public static class PlayFabSettings
    {
        public static string TitleId;
    }

    public class PlayFabError
    {
        public string ErrorMessage;
        public Dictionary<string, List<string>> ErrorDetails;
    }

    public static class PlayFabClientAPI
    {
        sealed class Conta
        {
            public string id, nome;
            public readonly Dictionary<string, int> estatisticas = new Dictionary<string, int>();
        }

        /// <summary>Accounts per title, by Facebook account id.</summary>
        static readonly Dictionary<string, Dictionary<string, Conta>> titulos = new Dictionary<string, Dictionary<string, Conta>>();
        static Conta sessao;

        static PlayFabClientAPI() => Motor.AoReiniciar += () => { titulos.Clear(); sessao = null; PlayFabSettings.TitleId = null; };

        static void Responder<T>(Action<T> sucesso, Action<PlayFabError> erro, Func<T> atender)
        {
            T resultado = default;
            PlayFabError falha = null;
            if (string.IsNullOrEmpty(PlayFabSettings.TitleId)) falha = new PlayFabError { ErrorMessage = "Must have PlayFabSettings.TitleId set to call this method" };
            else
            {
                // atender runs at once, so accounts, names and statistics change before the call
                // returns, and only the callback waits for a frame; with the SDK they change on
                // the server when the request arrives there.
                try { resultado = atender(); }
                catch (InvalidOperationException e) { falha = new PlayFabError { ErrorMessage = e.Message }; }
            }
            Motor.Agendar(() =>
            {
                if (falha == null) sucesso?.Invoke(resultado);
                else erro?.Invoke(falha);
            });
        }

        static Conta Logado() => sessao ?? throw new InvalidOperationException("Must be logged in to call this method");

        public static void LoginWithFacebook(LoginWithFacebookRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
            => Responder(resultCallback, errorCallback, () =>
            {
                string facebookId = Facebook.Unity.FB.ContaDoToken(request.AccessToken) ?? throw new InvalidOperationException("Invalid Facebook access token");
                if (!titulos.TryGetValue(PlayFabSettings.TitleId, out var contas)) titulos[PlayFabSettings.TitleId] = contas = new Dictionary<string, Conta>();
                bool nova = !contas.TryGetValue(facebookId, out sessao);
                if (nova && request.CreateAccount != true) throw new InvalidOperationException("User not found");
                // The PlayFab id is "PF" followed by the Facebook account id, so the token's
                // account fixes it, unlike PlayFab, which issues ids of its own.
                if (nova) contas[facebookId] = sessao = new Conta { id = "PF" + facebookId };
                return new LoginResult { PlayFabId = sessao.id };
            });

        public static void UpdateUserTitleDisplayName(UpdateUserTitleDisplayNameRequest request, Action<UpdateUserTitleDisplayNameResult> resultCallback, Action<PlayFabError> errorCallback)
            => Responder(resultCallback, errorCallback, () =>
            {
                // Any name, null included, is stored with no check of its length or of other
                // players using it, unlike PlayFab, which answers such names with an error.
                Logado().nome = request.DisplayName;
                return new UpdateUserTitleDisplayNameResult();
            });

        public static void UpdatePlayerStatistics(UpdatePlayerStatisticsRequest request, Action<UpdatePlayerStatisticsResult> resultCallback, Action<PlayFabError> errorCallback)
            => Responder(resultCallback, errorCallback, () =>
            {
                var conta = Logado();
                foreach (var s in request.Statistics) conta.estatisticas[s.StatisticName] = s.Value;
                return new UpdatePlayerStatisticsResult();
            });

        public static void GetLeaderboard(GetLeaderboardRequest request, Action<GetLeaderboardResult> resultCallback, Action<PlayFabError> errorCallback)
            => Responder(resultCallback, errorCallback, () =>
            {
                Logado();
                return Ranking(titulos[PlayFabSettings.TitleId].Values, request.StatisticName, request.StartPosition, request.MaxResultsCount);
            });

        /// <summary>There is no friends list here, so the player's friends are the player alone.</summary>
        public static void GetFriendLeaderboard(GetFriendLeaderboardRequest request, Action<GetLeaderboardResult> resultCallback, Action<PlayFabError> errorCallback)
            => Responder(resultCallback, errorCallback, () => Ranking(new[] { Logado() }, request.StatisticName, request.StartPosition, request.MaxResultsCount));

        /// <summary>Highest value first, Position counted from 0.</summary>
        static GetLeaderboardResult Ranking(IEnumerable<Conta> contas, string estatistica, int inicio, int? maximo)
        {
            var linhas = contas.Where(c => c.estatisticas.ContainsKey(estatistica))
                .OrderByDescending(c => c.estatisticas[estatistica])
                .Select((c, i) => new PlayerLeaderboardEntry { PlayFabId = c.id, DisplayName = c.nome, StatValue = c.estatisticas[estatistica], Position = i })
                .Skip(inicio).Take(maximo ?? 10).ToList();
            return new GetLeaderboardResult { Leaderboard = linhas };
        }
    }
}

namespace PlayFab.ClientModels
{
    public class LoginWithFacebookRequest { public string TitleId; public string AccessToken; public bool? CreateAccount; }
    public class LoginResult { public string PlayFabId; }
    public class UpdateUserTitleDisplayNameRequest { public string DisplayName; }
    public class UpdateUserTitleDisplayNameResult { }
    public class StatisticUpdate { public string StatisticName; public int Value; }
    public class UpdatePlayerStatisticsRequest { public List<StatisticUpdate> Statistics; }
    public class UpdatePlayerStatisticsResult { }
    public class GetLeaderboardRequest { public string StatisticName; public int StartPosition; public int? MaxResultsCount; }
    public class GetFriendLeaderboardRequest : GetLeaderboardRequest { public bool? IncludeFacebookFriends; }
    public class GetLeaderboardResult { public List<PlayerLeaderboardEntry> Leaderboard; }
    public class PlayerLeaderboardEntry { public string PlayFabId; public string DisplayName; public int StatValue; public int Position; }
}
