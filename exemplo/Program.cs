using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

// The start: builds the scenes, loads the menu and plays the commands read from standard input,
// one a line, each followed by frames of 1/60 s: two after an action, so that a scene it loads has
// started before the next command.
Cenas.Registrar();
SceneManager.LoadScene("Menu");
Motor.Avancar(2);

string linha;
while (!Motor.Encerrado && (linha = Console.ReadLine()) != null)
{
    var p = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (p.Length == 0 || p[0].StartsWith("#")) continue;
    Console.WriteLine("> " + linha);
    bool feito = true;
    switch (p[0])
    {
        case "cena" when p.Length == 2:
            SceneManager.LoadScene(p[1]);
            Motor.Avancar(2);
            break;
        case "clicar" when p.Length >= 3:
            feito = Jogador.Clicar(p[1], p[2], p.Length > 3 ? string.Join(" ", p.Skip(3)) : null);
            Motor.Avancar(2);
            break;
        case "tocar" when p.Length == 2:
            feito = Jogador.Tocar(p[1]);
            Motor.Avancar(2);
            break;
        case "desenhar" when p.Length >= 2:
            Jogador.Desenhar(p.Skip(1).Select(xy => xy.Split(',')).Select(c => new Vector2(Numero(c[0]), Numero(c[1]))));
            break;
        case "esperar" when p.Length == 2:
            Motor.Esperar(Numero(p[1]));
            break;
        case "ver":
            Console.Write(Tela.Ver());
            break;
        case "prefs":
            foreach (var kv in PlayerPrefs.Todos) Console.WriteLine(kv.Key + " = " + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
            break;
        case "sair":
            return;
        default:
            Console.WriteLine("Comandos: cena NOME | clicar OBJETO METODO [ARG] | tocar OBJETO | desenhar X,Y X,Y ... | esperar SEGUNDOS | ver | prefs | sair");
            break;
    }
    if (!feito) Console.WriteLine("Nada a fazer: não há " + p[1] + (p[0] == "clicar" ? " com " + p[2] : "") + " ativo na tela.");
}
if (Motor.Encerrado) Console.WriteLine("Jogo encerrado.");

static float Numero(string texto) => float.Parse(texto, CultureInfo.InvariantCulture);
