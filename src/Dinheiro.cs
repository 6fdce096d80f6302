using UnityEngine;

/// <summary>
/// The coin wallet. The balance lives in the "Dinheiro" pref and is read and written through it,
/// so every script that uses the pref sees the same coins.
/// </summary>
public class Dinheiro : MonoBehaviour
{
    private static Dinheiro instance;

    public static Dinheiro Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<Dinheiro>();
            }
            return instance;
        }
    }

    public int qtdDinheiro
    {
        get { return PlayerPrefs.GetInt("Dinheiro"); }
        set { PlayerPrefs.SetInt("Dinheiro", value); }
    }

    public void RemoverDinheiro(int valor)
    {
        qtdDinheiro -= valor;
    }
}
