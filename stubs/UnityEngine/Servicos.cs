// Stand-in for Unity's engine (UnityEngine): clock, saved preferences, log, application, random
// numbers, input and audio volume. Preferences live in memory; input is set by the host.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        static float escala = 1f;
        public static float deltaTime { get; internal set; }
        public static float time => (float)Motor.tempo;
        /// <summary>
        /// Fixed at 0.02 and read-only here, whereas Unity's default is also 0.02 but the property
        /// can be set.
        /// </summary>
        public static float fixedDeltaTime => 0.02f;
        public static float timeScale { get => escala; set => escala = Math.Max(0f, value); }
    }

    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, object> valores = new SortedDictionary<string, object>(StringComparer.Ordinal);

        /// <summary>Every saved key with its value, for the host to show.</summary>
        public static IEnumerable<KeyValuePair<string, object>> Todos => valores.ToList();

        public static int GetInt(string key, int defaultValue = 0) => valores.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => valores.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => valores.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => valores[key] = value;
        public static void SetFloat(string key, float value) => valores[key] = value;
        public static void SetString(string key, string value) => valores[key] = value;
        public static void DeleteAll() => valores.Clear();
        /// <summary>
        /// Does nothing: values live only in memory for the life of the process, while Unity writes
        /// the prefs to disk.
        /// </summary>
        public static void Save() { }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message)
        {
            Motor.Erros.Add(message?.ToString());
            Console.Error.WriteLine("Erro: " + message);
        }

        public static void LogException(Exception exception) => LogError(exception);
    }

    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;
        public static void Quit() => Motor.Encerrado = true;
        /// <summary>
        /// Only prints the URL, while Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("Abrindo " + url);
    }

    public static class Random
    {
        static System.Random gerador = new System.Random();
        public static void InitState(int seed) => gerador = new System.Random(seed);
        public static int Range(int minInclusive, int maxExclusive) => minInclusive >= maxExclusive ? minInclusive : gerador.Next(minInclusive, maxExclusive);
    }

    /// <summary>
    /// Reads what the host sets: the mouse position and the buttons pressed or released in this
    /// frame.
    /// </summary>
    public static class Input
    {
        static readonly HashSet<string> descidos = new HashSet<string>(), subidos = new HashSet<string>();

        /// <summary>
        /// Settable so the host can place the pointer, whereas Unity's mousePosition is read-only.
        /// </summary>
        public static Vector3 mousePosition { get; set; }
        public static bool GetButtonDown(string buttonName) => descidos.Contains(buttonName);
        public static bool GetButtonUp(string buttonName) => subidos.Contains(buttonName);

        /// <summary>The host presses a button: down in the next frame.</summary>
        public static void Pressionar(string botao) => descidos.Add(botao);

        public static void Soltar(string botao) => subidos.Add(botao);

        internal static void FimDoQuadro() { descidos.Clear(); subidos.Clear(); }
        internal static void Limpar() { FimDoQuadro(); mousePosition = Vector3.zero; }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }
}
