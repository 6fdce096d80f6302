/*
 * Builds a text snapshot of the screen. A header gives the active scene's name, the time to two
 * decimals and whether the ad banner shows. Then come every active root object and, depth first,
 * its active children, indented two spaces per level. Each line adds what applies: position,
 * non-static velocity, facing left, text, sprite name, a disabled button, and either a line's
 * point counts and colour or a shifted texture offset.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// What the screen shows: the active objects as a tree, with their texts, sprites, positions and
/// lines, and the ad banner.
/// </summary>
public static class Tela
{
    public static string Ver()
    {
        var s = new StringBuilder();
        s.AppendLine(string.Format(CultureInfo.InvariantCulture, "cena {0}, {1:F2} s, banner {2}",
            SceneManager.GetActiveScene().name, Time.time, Advertisement.Banner.visivel ? "visível" : "oculto"));
        foreach (var g in Motor.Raizes.Where(g => g.activeSelf)) Objeto(g, 0, s);
        return s.ToString();
    }

    static void Objeto(GameObject g, int nivel, StringBuilder s)
    {
        s.Append(new string(' ', nivel * 2)).Append(g.name);
        var corpo = g.GetComponent<Rigidbody2D>();
        // A position prints for every object with a Rigidbody2D, even at the origin, and for any
        // other object moved off its parent's origin; the world position prints as a Vector2,
        // dropping z.
        if (corpo != null || g.transform.localPosition != Vector3.zero) s.Append(" em ").Append((Vector2)g.transform.position);
        if (corpo != null && corpo.bodyType != RigidbodyType2D.Static) s.Append(" velocidade ").Append(corpo.velocity);
        if (Math.Abs(g.transform.rotation.AnguloY) > 90) s.Append(" virado para a esquerda");
        if (g.GetComponent<Text>() is Text t) s.Append(" \"").Append(t.text).Append('"');
        // An Image's sprite wins over a SpriteRenderer's; a sprite with an empty name prints as
        // imagem.
        var sprite = g.GetComponent<Image>()?.sprite ?? g.GetComponent<SpriteRenderer>()?.sprite;
        if (sprite != null) s.Append(" [").Append(string.IsNullOrEmpty(sprite.name) ? "imagem" : sprite.name).Append(']');
        if (g.GetComponent<Button>() is Button b && !b.interactable) s.Append(" (desativado)");
        if (g.GetComponent<LineRenderer>() is LineRenderer l)
            s.Append(" linha de ").Append(l.positionCount).Append(" pontos, cor ").Append(l.startColor)
             .Append(", colisor de ").Append(g.GetComponent<EdgeCollider2D>()?.pointCount).Append(" pontos");
        else if (g.GetComponent<Renderer>() is Renderer r && r.material.mainTextureOffset != Vector2.zero)
            s.Append(" textura deslocada ").Append(r.material.mainTextureOffset);
        s.AppendLine();
        for (int i = 0; i < g.transform.childCount; i++)
            if (g.transform.GetChild(i).gameObject.activeSelf) Objeto(g.transform.GetChild(i).gameObject, nivel + 1, s);
    }
}
