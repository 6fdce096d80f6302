/*
 * Applies the saved language on load and switches it on demand, storing 0 for Portuguese and 1 for
 * English under the "Idioma" preference. Trocar flips the stored value, updates the flag sprite
 * and reloads the active scene so the new language shows everywhere.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TrocarIdioma : MonoBehaviour
{
    private IdiomaConfig theIdioma;
    public Sprite pt;
    public Sprite eng;

    private Image sp;
    private void Awake()
    {
        theIdioma = FindObjectOfType<IdiomaConfig>();
        sp = GetComponent<Image>();
        if (PlayerPrefs.GetInt("Idioma", 0) == 0)
        {
            theIdioma.Traduzir(Idioma.PT);
            sp.sprite = pt;
            PlayerPrefs.SetInt("Idioma", 0);
        }
        else
        {
            theIdioma.Traduzir(Idioma.ENG);
            sp.sprite = eng;
            // Any nonzero stored value counts as English and is written back as 1.
            PlayerPrefs.SetInt("Idioma", 1);
        }
    }

    public void Trocar()
    {
        Scene atual = SceneManager.GetActiveScene();

        if (PlayerPrefs.GetInt("Idioma") == 0)
        {
            theIdioma.Traduzir(Idioma.ENG);
            sp.sprite = eng;
            PlayerPrefs.SetInt("Idioma", 1);
            SceneManager.LoadScene(atual.name);
        }
        else
        {
            theIdioma.Traduzir(Idioma.PT);
            sp.sprite = pt;
            PlayerPrefs.SetInt("Idioma", 0);
            SceneManager.LoadScene(atual.name);
        }

        // LoadScene completes on a later frame, so Save still runs and keeps the new choice.
        PlayerPrefs.Save();
    }
}
