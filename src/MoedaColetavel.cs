using UnityEngine;

public class MoedaColetavel : MonoBehaviour
{
    /// <summary>
    /// Each coin adds one to the shared total and saves it under "Dinheiro", and one to the coins of
    /// this level under "DinheiroFase", before the coin removes itself.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision) {
        if (collision.tag == "Player") {
            Dinheiro.Instance.qtdDinheiro++;
            PlayerPrefs.SetInt("Dinheiro", Dinheiro.Instance.qtdDinheiro);
            PlayerPrefs.SetInt("DinheiroFase", PlayerPrefs.GetInt("DinheiroFase") + 1);
            ContadorDeLinhas.Instance.AtualizarHUDDinheiro();
            Destroy(gameObject);
        }
    }
}
