// Stand-in for the Facebook SDK for Unity (Facebook.Unity, Facebook.MiniJSON), a sign-in service:
// no network. Login signs in this device's account and gives it an access token; the Graph API
// answers the queries the game makes about known accounts. Answers arrive on a later frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Facebook.MiniJSON;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void FacebookDelegate<T>(T result) where T : IResult;
    public enum HttpMethod { GET, POST, DELETE }

    public interface IResult
    {
        string Error { get; }
        IDictionary<string, object> ResultDictionary { get; }
        string RawResult { get; }
        bool Cancelled { get; }
    }

    public interface IGraphResult : IResult { Texture2D Texture { get; } }
    public interface ILoginResult : IResult { AccessToken AccessToken { get; } }

    sealed class Resultado : IGraphResult, ILoginResult
    {
        public string Error { get; set; }
        public IDictionary<string, object> ResultDictionary { get; set; } = new Dictionary<string, object>();
        public string RawResult { get; set; }
        /// <summary>
        /// Never true in this stub, unlike the real SDK, where a login the user dismisses comes
        /// back with Cancelled set.
        /// </summary>
        public bool Cancelled => false;
        public Texture2D Texture { get; set; }
        public AccessToken AccessToken { get; set; }

        public static Resultado De(Dictionary<string, object> dados) => new Resultado { ResultDictionary = dados, RawResult = dados.ToJson() };
    }

    public class AccessToken
    {
        internal AccessToken(string token, string userId) { TokenString = token; UserId = userId; }
        public static AccessToken CurrentAccessToken { get; internal set; }
        public string TokenString { get; }
        public string UserId { get; }
    }

    public static class FB
    {
        sealed class Conta { public string id, nome; }

        static readonly Dictionary<string, Conta> contas = new Dictionary<string, Conta>();
        static readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        static string idDoAparelho;

        static FB()
        {
            Padrao();
            Motor.AoReiniciar += Padrao;
        }

        static void Padrao()
        {
            contas.Clear(); tokens.Clear();
            IsInitialized = false;
            LogOut();
            DefinirContaDoAparelho("100001", "Maria Silva");
        }

        /// <summary>The account this device signs in with (a test may set another).</summary>
        public static void DefinirContaDoAparelho(string id, string nome)
        {
            AdicionarConta(id, nome);
            idDoAparelho = id;
        }

        /// <summary>Makes an account known, as another player's, and gives an access token for it.</summary>
        public static string AdicionarConta(string id, string nome)
        {
            contas[id] = new Conta { id = id, nome = nome };
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = id;
            return token;
        }

        /// <summary>The account id a token was given for, or null: what a game server asks Facebook.</summary>
        internal static string ContaDoToken(string token) => token != null && tokens.TryGetValue(token, out var id) ? id : null;

        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn => AccessToken.CurrentAccessToken != null;

        static void Responder<T>(FacebookDelegate<T> callback, T resultado) where T : IResult
        {
            if (callback != null) Motor.Agendar(() => callback(resultado));
        }

        public static void Init(InitDelegate onInitComplete = null)
        {
            IsInitialized = true;
            if (onInitComplete != null) Motor.Agendar(() => onInitComplete());
        }

        /// <summary>
        /// Does nothing here; the real SDK logs an app activation event.
        /// </summary>
        public static void ActivateApp() { }

        /// <summary>
        /// Always signs the device account in at once, with no login dialog and no way to refuse,
        /// and only echoes the permissions back as granted. The real SDK asks the user and can
        /// report a cancel or an error.
        /// </summary>
        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            string token = AdicionarConta(idDoAparelho, contas[idDoAparelho].nome);
            AccessToken.CurrentAccessToken = new AccessToken(token, idDoAparelho);
            var r = Resultado.De(new Dictionary<string, object> { ["access_token"] = token, ["user_id"] = idDoAparelho, ["granted_permissions"] = string.Join(",", permissions ?? Enumerable.Empty<string>()) });
            r.AccessToken = AccessToken.CurrentAccessToken;
            Responder(callback, (ILoginResult)r);
        }

        public static void LogOut() => AccessToken.CurrentAccessToken = null;

        /// <summary>
        /// Answers "/me", "/{id}" (fields=first_name gives the first name) and ".../picture" (a
        /// blank 100x100 picture).
        /// </summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null)
        {
            var partes = query.TrimStart('/').Split('?');
            var caminho = partes[0].Split('/');
            string id = caminho[0] == "me" ? AccessToken.CurrentAccessToken?.UserId : caminho[0];
            Resultado r;
            if (id == null || !contas.TryGetValue(id, out var conta))
                r = new Resultado { Error = "Unsupported get request: " + query, RawResult = "{}" };
            else if (caminho.Length > 1 && caminho[1] == "picture")
                r = new Resultado { Texture = new Texture2D(100, 100), RawResult = "{}" };
            else if (partes.Length > 1 && partes[1].Contains("fields=first_name"))
                r = Resultado.De(new Dictionary<string, object> { ["first_name"] = conta.nome.Split(' ')[0], ["id"] = conta.id });
            else
                r = Resultado.De(new Dictionary<string, object> { ["name"] = conta.nome, ["id"] = conta.id });
            Responder(callback, (IGraphResult)r);
        }

        /// <summary>
        /// Only writes a log line and ignores photoURL; the real SDK opens a share dialog for the
        /// user.
        /// </summary>
        public static void ShareLink(Uri contentURL = null, string contentTitle = "", string contentDescription = "", Uri photoURL = null)
            => Debug.Log("[Facebook] compartilhado: " + contentTitle + " " + contentURL + " - " + contentDescription);
    }

    public static class Utilities
    {
        public static string ToJson(this IDictionary<string, object> dictionary) => Json.Serialize(dictionary);
    }
}

namespace Facebook.MiniJSON
{
    /// <summary>JSON to and from dictionaries, lists, strings, numbers and booleans.</summary>
    public static class Json
    {
        public static object Deserialize(string json)
        {
            using var doc = JsonDocument.Parse(json);
            return Valor(doc.RootElement);
        }

        public static string Serialize(object obj) => JsonSerializer.Serialize(obj);

        static object Valor(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object: return e.EnumerateObject().ToDictionary(p => p.Name, p => Valor(p.Value));
                case JsonValueKind.Array: return e.EnumerateArray().Select(Valor).ToList();
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Number: return e.TryGetInt64(out var l) ? l : (object)e.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }
    }
}
