using UnityEngine;

/// <summary>
/// Per-level data set in the Inspector: the direction in which the player starts running.
/// </summary>
public class DirecaoDoJogo : MonoBehaviour
{
    private static DirecaoDoJogo instance;

    public bool correrDireita;
    public bool correrEsquerda;

    public static DirecaoDoJogo Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<DirecaoDoJogo>();
            }
            return instance;
        }
    }
}
