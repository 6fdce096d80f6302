using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a new device: no objects, no prefs, the services empty, exemplo's scenes
/// registered. The game's console output is kept in Saida; a test fails if the game logged an
/// error (an exception in a script included).
/// </summary>
public abstract class Jogo : IDisposable
{
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter Saida = new StringWriter();

    protected Jogo()
    {
        Motor.Reiniciar();
        FacebookAndPlayFabInfo.isLoggedOnPlayFab = false;
        FacebookAndPlayFabInfo.leaderboardLoaded = FacebookAndPlayFabInfo.leaderboardIsLoading = false;
        Cenas.Registrar();
        Console.SetOut(Saida);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Assert.Empty(Motor.Erros);
    }

    protected static void Abrir(string cena)
    {
        SceneManager.LoadScene(cena);
        Motor.Avancar(2);
    }

    /// <summary>Opens the level and waits for the intro to end and the run to begin.</summary>
    protected static void Correr(int fase = 1)
    {
        Abrir("Fase" + fase);
        Motor.Esperar(3.3f);
    }

    protected static void Clicar(string objeto, string metodo, string argumento = null)
    {
        Assert.True(Jogador.Clicar(objeto, metodo, argumento), objeto + "." + metodo);
        Motor.Avancar(2);
    }

    protected static void Tocar(string objeto)
    {
        Assert.True(Jogador.Tocar(objeto), objeto);
        Motor.Avancar(2);
    }

    /// <summary>Strokes of two points each.</summary>
    protected static void Tracar(int tracos)
    {
        for (int i = 0; i < tracos; i++) Jogador.Desenhar(new[] { new Vector2(1, 0), new Vector2(2, 0) });
    }

    /// <summary>Wins the level; the draw decides between the win panel and the double-gold offer.</summary>
    protected static void Vencer(bool ouroDobrado = false)
    {
        int semente = Enumerable.Range(0, 100).First(s => (new System.Random(s).Next(1, 5) is 1 or 4) == ouroDobrado);
        UnityEngine.Random.InitState(semente);
        Tocar("Final");
    }

    protected static bool Visivel(string objeto) => GameObject.Find(objeto) != null;
    protected static string Texto(string objeto) => GameObject.Find(objeto).GetComponent<Text>().text;
    protected static string Sprite(string objeto) => GameObject.Find(objeto).GetComponent<Image>().sprite.name;
    protected static PlayerController Player => PlayerController.Instance;
}
