/*
 * A pickup that reverses the player's running direction on contact and then deactivates itself, so
 * it fires only once.
 */
using UnityEngine;

public class ItemVirarPersonagem : MonoBehaviour

{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
            // Both branches set the two flags as opposites.
            if (PlayerController.Instance.correrDireita == true)
            {
                PlayerController.Instance.correrEsquerda = true;
                PlayerController.Instance.correrDireita = false;
                gameObject.SetActive(false);
            }
            else
            {
                PlayerController.Instance.correrDireita = true;
                PlayerController.Instance.correrEsquerda = false;
                gameObject.SetActive(false);
            }
            
        }
    }
}
