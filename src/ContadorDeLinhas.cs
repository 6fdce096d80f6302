/*
 * Level HUD that stores the number of lines drawn in the attempt and shows it, together with the
 * coin balance read from Dinheiro.Instance, in two Texts. Instance caches the ContadorDeLinhas it
 * finds until that reference reads as null.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level HUD: the lines drawn in this attempt and the coin balance.
/// </summary>
public class ContadorDeLinhas : MonoBehaviour
{
    private static ContadorDeLinhas instance;

    public Text textoLinhas;
    public Text textoDinheiro;

    [HideInInspector]
    public int numeroDeLinhas;

    public static ContadorDeLinhas Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<ContadorDeLinhas>();
            }
            return instance;
        }
    }

    public void AtualizarHUDLinha(int linhas)
    {
        numeroDeLinhas = linhas;
        textoLinhas.text = numeroDeLinhas.ToString();
    }

    public void AtualizarHUDDinheiro()
    {
        textoDinheiro.text = Dinheiro.Instance.qtdDinheiro.ToString();
    }
}
