/*
 * Fills a statistics screen with per-level and total death counts read from PlayerPrefs, in
 * Portuguese or English depending on the saved Idioma value. Start resolves the TextMortes and
 * FasesReferencias components on the same GameObject. MostrarStatus then builds each label from
 * the key "morte_" plus a level's scene name, which is the same key
 * GameController.SalvarEstatisticas increments. MostrarMenu toggles the whole statistics object
 * and relabels its button, while MostrarMortes and MostrarLinhas show or hide the deaths panel.
 * All three refresh the labels, so the counts are current whenever the view changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class EstatisticasDoJogo : MonoBehaviour
{
    /// <summary>
    /// Root object of the statistics view; MostrarMenu flips its active state on each call.
    /// </summary>
    public GameObject estatisticas;
    public GameObject PanelMortes;
    public GameObject textoTotalMortes;
    /// <summary>
    /// Label of the button that opens the deaths view; MostrarMenu relabels it to match the saved
    /// language.
    /// </summary>
    public Text bntMortes;

    [Space(10)]
    public TextMortes theMortes;
    public FasesReferencias theFases;

    void Start()
    {
        // Re-fetches the Text from the object already assigned, so the field must be set in the
        // Inspector for this lookup to work.
        bntMortes = bntMortes.GetComponent<Text>();
        theMortes = GetComponent<TextMortes>();
        theFases = GetComponent<FasesReferencias>();
    } 

  public void MostrarStatus()
    {
        // Idioma 0, which is also the value when the key was never saved, gives Portuguese labels
        // and 1 gives English; any other stored value leaves every label unchanged. A level with
        // no saved death key reads as 0, e.g. an unplayed level shows "Level 7- Mortes: 0".
        if(PlayerPrefs.GetInt("Idioma", 0) == 0)
        {
            // Each slot pairs mortesN with faseN, so reordering the fields in FasesReferencias
            // changes which scene's count appears under which level number.
            theMortes.mortes1.text = "Level 1- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase1.sceneName)).ToString();
            theMortes.mortes2.text = "Level 2- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase2.sceneName)).ToString();
            theMortes.mortes3.text = "Level 3- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase3.sceneName)).ToString();
            theMortes.mortes4.text = "Level 4- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase4.sceneName)).ToString();
            theMortes.mortes5.text = "Level 5- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase5.sceneName)).ToString();
            theMortes.mortes6.text = "Level 6- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase6.sceneName)).ToString();
            theMortes.mortes7.text = "Level 7- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase7.sceneName)).ToString();
            theMortes.mortes8.text = "Level 8- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase8.sceneName)).ToString();
            theMortes.mortes9.text = "Level 9- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase9.sceneName)).ToString();
            theMortes.mortes10.text = "Level 10- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase10.sceneName)).ToString();
            theMortes.mortes11.text = "Level 11- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase11.sceneName)).ToString();
            theMortes.mortes12.text = "Level 12- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase12.sceneName)).ToString();
            theMortes.mortes13.text = "Level 13- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase13.sceneName)).ToString();
            theMortes.mortes14.text = "Level 14- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase14.sceneName)).ToString();
            theMortes.mortes15.text = "Level 15- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase15.sceneName)).ToString();
            theMortes.mortes16.text = "Level 16- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase16.sceneName)).ToString();
            theMortes.mortes17.text = "Level 17- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase17.sceneName)).ToString();
            theMortes.mortes18.text = "Level 18- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase18.sceneName)).ToString();
            theMortes.mortes19.text = "Level 19- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase19.sceneName)).ToString();
            theMortes.mortes20.text = "Level 20- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase20.sceneName)).ToString();
            theMortes.mortes21.text = "Level 21- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase21.sceneName)).ToString();
            theMortes.mortes22.text = "Level 22- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase22.sceneName)).ToString();
            theMortes.mortes23.text = "Level 23- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase23.sceneName)).ToString();
            theMortes.mortes24.text = "Level 24- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase24.sceneName)).ToString();
            theMortes.mortes25.text = "Level 25- Mortes: " + (PlayerPrefs.GetInt("morte_" + theFases.fase25.sceneName)).ToString();

            // The total comes from its own key, morteTotal, rather than from summing the 25
            // per-level values, so it also includes deaths in scenes not listed here.
            theMortes.totalMortes.text = "Total de Mortes: " + (PlayerPrefs.GetInt("morteTotal")).ToString();
        }
        // Checked separately from the Portuguese branch; when the key was never saved this reads 0
        // and the branch is skipped.
        if (PlayerPrefs.GetInt("Idioma") == 1)
        {
            theMortes.mortes1.text = "Level 1- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase1.sceneName)).ToString();
            theMortes.mortes2.text = "Level 2- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase2.sceneName)).ToString();
            theMortes.mortes3.text = "Level 3- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase3.sceneName)).ToString();
            theMortes.mortes4.text = "Level 4- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase4.sceneName)).ToString();
            theMortes.mortes5.text = "Level 5- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase5.sceneName)).ToString();
            theMortes.mortes6.text = "Level 6- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase6.sceneName)).ToString();
            theMortes.mortes7.text = "Level 7- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase7.sceneName)).ToString();
            theMortes.mortes8.text = "Level 8- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase8.sceneName)).ToString();
            theMortes.mortes9.text = "Level 9- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase9.sceneName)).ToString();
            theMortes.mortes10.text = "Level 10- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase10.sceneName)).ToString();
            theMortes.mortes11.text = "Level 11- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase11.sceneName)).ToString();
            theMortes.mortes12.text = "Level 12- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase12.sceneName)).ToString();
            theMortes.mortes13.text = "Level 13- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase13.sceneName)).ToString();
            theMortes.mortes14.text = "Level 14- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase14.sceneName)).ToString();
            theMortes.mortes15.text = "Level 15- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase15.sceneName)).ToString();
            theMortes.mortes16.text = "Level 16- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase16.sceneName)).ToString();
            theMortes.mortes17.text = "Level 17- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase17.sceneName)).ToString();
            theMortes.mortes18.text = "Level 18- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase18.sceneName)).ToString();
            theMortes.mortes19.text = "Level 19- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase19.sceneName)).ToString();
            theMortes.mortes20.text = "Level 20- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase20.sceneName)).ToString();
            theMortes.mortes21.text = "Level 21- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase21.sceneName)).ToString();
            theMortes.mortes22.text = "Level 22- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase22.sceneName)).ToString();
            theMortes.mortes23.text = "Level 23- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase23.sceneName)).ToString();
            theMortes.mortes24.text = "Level 24- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase24.sceneName)).ToString();
            theMortes.mortes25.text = "Level 25- Deaths: " + (PlayerPrefs.GetInt("morte_" + theFases.fase25.sceneName)).ToString();

            theMortes.totalMortes.text = "Total Deaths: " + (PlayerPrefs.GetInt("morteTotal")).ToString();
        }
       
        
    }

  /// <summary>
  /// Refreshes the labels before toggling, so opening the panel shows current counts; calling it
  /// again while the panel is open hides it.
  /// </summary>
  public void MostrarMenu()
    {
        MostrarStatus();
        if (PlayerPrefs.GetInt("Idioma", 0) == 0)
        {
            bntMortes.text = "Mortes";
        }
        if (PlayerPrefs.GetInt("Idioma") == 1)
        {
            bntMortes.text = "Deaths";
        }
        // Alternates the panel, so the first call opens it and the next call closes it.
        if (estatisticas.activeInHierarchy == false)
        {
            estatisticas.SetActive(true);
        }
        else
        {
            estatisticas.SetActive(false);
        }
    }

    /// <summary>
    /// Switches to the deaths view: the per-level panel and the total label both become visible,
    /// and then the counts are refreshed.
    /// </summary>
    public void MostrarMortes()
    {
        PanelMortes.SetActive(true);
        textoTotalMortes.SetActive(true);
        MostrarStatus();
    }
    /// <summary>
    /// Hides both deaths objects but still refreshes the labels, so they are current the next time
    /// the deaths view opens.
    /// </summary>
    public void MostrarLinhas()
    {
        PanelMortes.SetActive(false);
        textoTotalMortes.SetActive(false);
        MostrarStatus();
    }
}
