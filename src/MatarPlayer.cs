/*
 * On a 2D collision with a Player-tagged object, shows game over unless the player already won or
 * died.
 */
using UnityEngine;

public class MatarPlayer : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D collision) {
        if (collision.gameObject.tag == "Player" && !PlayerController.Instance.venceu && !PlayerController.Instance.morreu) {
            GameController.Instance.ShowGameOver();
        }
    }
}
