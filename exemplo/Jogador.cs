using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// What a player does to the game, as the engine would deliver it: a button's OnClick, a touch
/// between the player and an object, a stroke on the drawing button.
/// </summary>
public static class Jogador
{
    /// <summary>
    /// Calls the public method of that name on a script of the active object, with an int or a
    /// string argument. False when there is no such object or method.
    /// </summary>
    public static bool Clicar(string objeto, string metodo, string argumento = null)
    {
        var alvo = GameObject.Find(objeto);
        if (alvo == null) return false;
        var candidatos = alvo.GetComponents<MonoBehaviour>()
            .SelectMany(s => s.GetType().GetMethods().Where(m => m.Name == metodo).Select(m => (s, m)))
            .Where(c => c.m.GetParameters().Length == (argumento == null ? 0 : 1))
            .OrderBy(c => argumento != null && c.m.GetParameters()[0].ParameterType == typeof(int) && int.TryParse(argumento, out _) ? 0 : 1);
        foreach (var (script, m) in candidatos)
        {
            object[] args = null;
            if (argumento != null)
            {
                var tipo = m.GetParameters()[0].ParameterType;
                if (tipo == typeof(int) && int.TryParse(argumento, out int numero)) args = new object[] { numero };
                else if (tipo == typeof(string)) args = new object[] { argumento };
                else continue;
            }
            Motor.Chamar(script, m, args);
            return true;
        }
        return false;
    }

    /// <summary>The player touches the object: OnTriggerEnter2D and OnCollisionEnter2D, both ways.</summary>
    public static bool Tocar(string objeto)
    {
        var alvo = GameObject.Find(objeto);
        var player = GameObject.FindGameObjectWithTag("Player");
        if (alvo == null || player == null) return false;
        const SendMessageOptions semExigir = SendMessageOptions.DontRequireReceiver;
        if (alvo) alvo.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>(), semExigir);
        if (alvo) player.SendMessage("OnTriggerEnter2D", alvo.GetComponent<Collider2D>(), semExigir);
        if (alvo) alvo.SendMessage("OnCollisionEnter2D", new Collision2D(player), semExigir);
        if (alvo) player.SendMessage("OnCollisionEnter2D", new Collision2D(alvo), semExigir);
        return true;
    }

    /// <summary>Presses "Desenhar", moves through the points one frame each, then releases.</summary>
    public static void Desenhar(IEnumerable<Vector2> pontos)
    {
        bool primeiro = true;
        foreach (var p in pontos)
        {
            Input.mousePosition = p;
            if (primeiro) Input.Pressionar("Desenhar");
            primeiro = false;
            Motor.Avancar();
        }
        Input.Soltar("Desenhar");
        Motor.Avancar();
    }
}
