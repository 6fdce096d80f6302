/*
 * Loads the scene whose name is passed in, for example from a UI button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GoScene : MonoBehaviour
{
    public void Go(string name)
    {
        SceneManager.LoadScene(name);
    }
}
