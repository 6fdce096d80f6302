using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mute button: swaps its own Image between the on and off sprites and keeps the choice in the
/// "Mute" pref (1 muted, 0 on).
/// </summary>
public class SomOnOff : MonoBehaviour
{

    public Sprite on, off; // imagens On e Off do botão

    Image sp; // Para mudar a imagem para on ou off, fazendo um swap.

    /// <summary>
    /// Done in Awake so the global volume is applied before other scripts start playing sound;
    /// needs an Image on the same object.
    /// </summary>
    void Awake()
    {
        sp = GetComponent<Image>();
        // A missing key reads as 0, so sound is on by default.
        if(PlayerPrefs.GetInt("Mute", 0) == 1)  
        //Se o Som estiver mutado (valor = 1)
        {
            AudioListener.volume = 0;          //Mantem desligado
            sp.sprite = off;                 // muda a iamgem para off
        }
        else                                     //se nao(caso a PlayerPrefs Mute não retorne 1)
        {
            AudioListener.volume = 1;          //Deixa fico tudo ligado por padrão.
            sp.sprite = on;                 //Muda a imagem para ON
        }
    }

    public void MuteOnOff() //para usar na função OnClick
    {
        // Any stored value other than 0 is treated as muted and switches sound back on.
        if (PlayerPrefs.GetInt("Mute", 0) == 0)
        {
            AudioListener.volume = 0;           //Volume Desligado
            PlayerPrefs.SetInt("Mute", 1);      //e salva o valor 1 na PlayerPrefs
            sp.sprite = off;                    //Muda a imagem para off
        }
        else
        {
            AudioListener.volume = 1;           //Volume ligado
            PlayerPrefs.SetInt("Mute", 0);      //e salva o valor 0 na PlayerPrefs
            sp.sprite = on;                     //Muda a imagem para ON
        }
       
        // Saved right away so the setting survives the app closing without a normal exit.
        PlayerPrefs.Save();     //Salva os dados do jogador
    }
}
