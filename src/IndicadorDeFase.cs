/*
 * Holds per-level data set in the Inspector: fase, indicadorFase and nomeDoCriador.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IndicadorDeFase : MonoBehaviour
{
    public string fase;
    public int indicadorFase;
    public string nomeDoCriador;

   
}
