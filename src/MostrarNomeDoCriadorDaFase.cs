/*
 * At start, fills the level intro labels from the scene's IndicadorDeFase. When a creator name is
 * set, the level name and creator name go into two small labels; otherwise the level name goes
 * into one large label. The level number is shown in both cases, and a null creator name also
 * takes the two-label path.
 */
using UnityEngine;
using UnityEngine.UI;

public class MostrarNomeDoCriadorDaFase : MonoBehaviour {
    private IndicadorDeFase theIndicador;
    public GameObject nomeFase;
    public GameObject nomeFase2;
    public GameObject nomeFaseGrande;

    public Text textoNomeFase;
    public Text textoNomeFase2;
    public Text textoNomeFaseGrande;

    public Text textoIndicadorFase;
    public Text textoNomeDoCriador;

    public int numeroFases;

    void Start() {
        theIndicador = FindObjectOfType<IndicadorDeFase>();

        // Only the pass where i equals indicadorFase does anything, so a level number outside 1 to
        // numeroFases leaves every label untouched.
        for (int i = 1; i <= numeroFases; i++) {

            if (i == theIndicador.indicadorFase) {
                //colocar o nome da fase 

                if (theIndicador.nomeDoCriador != string.Empty) {
                    nomeFase.SetActive(true);
                    nomeFase2.SetActive(true);
                    nomeFaseGrande.SetActive(false);
                    textoNomeFase.text = theIndicador.fase;
                    textoNomeFase2.text = theIndicador.nomeDoCriador;
                    textoNomeDoCriador.text = theIndicador.nomeDoCriador;

                } else {
                    nomeFase.SetActive(false);
                    nomeFase2.SetActive(false);
                    nomeFaseGrande.SetActive(true);
                    textoNomeFaseGrande.text = theIndicador.fase;
                }
                textoIndicadorFase.text = theIndicador.indicadorFase.ToString();
            }
        }
    }
}
