using UnityEngine;

public class MoedaColetavel : MonoBehaviour
{
    /// <summary>
    /// Each coin adds one to the shared total and saves it under "Dinheiro" before the coin removes
    /// itself.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision) {
        if (collision.tag == "Player") {
            Dinheiro.Instance.qtdDinheiro++;
            PlayerPrefs.SetInt("Dinheiro", Dinheiro.Instance.qtdDinheiro);
            ContadorDeLinhas.Instance.AtualizarHUDDinheiro();
            Destroy(gameObject);
        }
    }
}
