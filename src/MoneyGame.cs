/*
 * Keeps the saved money under "Dinheiro" in step with a UI text, saving each payment or gain at
 * once.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoneyGame : MonoBehaviour {

	public Text infoDinheiro;
	public int dinheiroValue;

    // Start is called before the first frame update
    void Start() {
        dinheiroValue = PlayerPrefs.GetInt("Dinheiro", 0);

        infoDinheiro.text = dinheiroValue.ToString();
    }

    /// <summary>
    /// Subtracts and clamps at zero, e.g. 5 − 8 gives 0. It then saves, refreshes the text and
    /// returns the new balance.
    /// </summary>
    public int Pagar(int value) {

        dinheiroValue -= value;

        if (dinheiroValue <= 0) {
            dinheiroValue = 0;
            PlayerPrefs.SetInt("Dinheiro", dinheiroValue);
            UpdateDinheiroHUD();
        }

        if (dinheiroValue > 0) {
            PlayerPrefs.SetInt("Dinheiro", dinheiroValue);
            UpdateDinheiroHUD();
        }
        return dinheiroValue;
    }

    public int Adicionar(int value) {

        dinheiroValue += value;

        PlayerPrefs.SetInt("Dinheiro", dinheiroValue);

        UpdateDinheiroHUD();

        return dinheiroValue;
    }

    public void UpdateDinheiroHUD() {
        infoDinheiro.text = dinheiroValue.ToString();
    }
}
