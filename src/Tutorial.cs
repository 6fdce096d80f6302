/*
 * A trigger that stops the player and opens the tutorial when the Player enters it; closing the
 * tutorial resumes play and removes the trigger.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour
{
    public GameObject tutorial;
    public GameObject panelTutorial;

   private void OnTriggerEnter2D(Collider2D collision)
    {
        // Only colliders tagged Player open the tutorial.
        if (collision.tag == "Player")
        {
            tutorial.SetActive(true);
            panelTutorial.SetActive(true);
            PlayerController.Instance.PlayerParar();
            PlayerController.Instance.AtivarEmojiExclamacao();
        }
    }

    public void FecharTutorial()
    {
        panelTutorial.SetActive(false);
        GameController.Instance.Jogar();
        // Deactivating this object keeps the tutorial from showing again.
        this.gameObject.SetActive(false);
        PlayerController.Instance.DesativarEmojis();
    }
}
