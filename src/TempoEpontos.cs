using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level timer: starts cronometro at zero and finds the GameController when the level starts.
/// </summary>
public class TempoEpontos : MonoBehaviour
{

    [HideInInspector]                   //variavel auxiliar que irá contar o autal tempo
    public float cronometro;

    public Text cronometroText;        //Texto do cronometro onde pega o valor de convereter Cronometro (tempo) e ele mostra o atual tempo do jogador dentro da fase que irá jogar

    GameController theGameController;   //agui importa os dados que são criados pela fase e traz pra tela do jogador

    [HideInInspector]
    public float tempo;
    // Use this for initialization

    void Start()
    {
        // Reset in Start so each loaded level times from zero.
        cronometro = 0f;       //variavel inicia em 0, quando inicia a fase o cronometro começa a partir de 0

        // Finds the first GameController in the scene, which is slow, so it is done once here; it
        // is null if the scene has none.
        theGameController = FindObjectOfType<GameController>();
    }

    // Update is called once per frame
    void Update()
    {
        // Counts only while the level is neither won nor lost.
        if (!theGameController.mostrarPontosVitoria && !theGameController.mostrarPontosGameOver)
        {
            cronometro += Time.deltaTime;
            cronometroText.text = cronometro.ToString("F1");
        }
    }

}
