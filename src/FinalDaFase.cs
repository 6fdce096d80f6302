/*
 * When an object tagged Player enters this 2D trigger, it stops the player and starts the victory
 * flow.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FinalDaFase : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
            PlayerController.Instance.PlayerParar();
            GameController.Instance.ShowParabens();
        }
    }
}
