/*
 * Applies a language to every registered Traducao entry and saves its number under the Idioma key,
 * which EstatisticasDoJogo also reads; Start reapplies the saved choice.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IdiomaConfig : MonoBehaviour
{

    private static IdiomaConfig instance;
    public List<Traducao> traducao;



    public static IdiomaConfig Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<IdiomaConfig>();
            }
            return instance;
        }
    }

    public void Traduzir(string idioma)
    {
        // The string must match an Idioma member name, because System.Enum.Parse throws otherwise.
        Traduzir((Idioma)System.Enum.Parse(typeof(Idioma), idioma));
    }
    public void Traduzir(Idioma idioma)
    {
        for (int i = 0; i < traducao.Count; i++)
        {
            traducao[i].Traduzir(idioma);
        }
        PlayerPrefs.SetInt("Idioma", (int)idioma);
    }

    void Start()
    {
       
        Traduzir((Idioma)PlayerPrefs.GetInt("Idioma"));
    }
}

[System.Serializable]

public class Traducao
{
    public string traducaoRef;
    public Text traducaoText;
   
    public List<string> traducoes;

    public void Traduzir(Idioma idioma)
    {
        // Each traducoes list needs one entry for each Idioma value, indexed by that value's
        // number.
        traducaoText.text = traducoes[(int)idioma];
    }
}
