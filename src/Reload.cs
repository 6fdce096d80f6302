/*
 * Reloads the current level with time scale and per-level prefs reset, or wipes every saved
 * preference.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Reload : MonoBehaviour {
	public void Recarregar() {
		SceneManager.LoadScene (SceneManager.GetActiveScene ().name);
        Time.timeScale = 1;
		PlayerPrefs.SetString ("Passou", "Npassou");
		PlayerPrefs.SetInt ("DinheiroFase", 0);

    }
	
	public void DeletarTudo() {
		PlayerPrefs.DeleteAll ();
	}
	
}
