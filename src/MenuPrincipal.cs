/*
 * Drives the main menu. A camera glides toward one of several preset transforms, and four panels
 * (title, character select, level select, credits) are shown one at a time. Start clears the
 * "Passou" and "DinheiroFase" prefs and aims at the first preset, and PosicionarCamera changes the
 * target and the visible panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuPrincipal : MonoBehaviour {
	
	public Transform cameraPrincipal;
	public Transform[] transformNavegacoes;
	private Transform transformDestino;
	public GameObject titulo;
	public GameObject selecionarPersonagem;
	public GameObject selecionarFase;
	public GameObject creditos;

	public float smoothing = 5f;

	// Start is called before the first frame update
	void Start () {
		
		PlayerPrefs.SetString ("Passou", "Npassou"); 
		PlayerPrefs.SetInt ("DinheiroFase", 0);

		cameraPrincipal = cameraPrincipal.GetComponent<Transform> ();
		transformDestino = transformNavegacoes [0];

		titulo.SetActive (true);
		selecionarFase.SetActive (false);
		selecionarPersonagem.SetActive (false);
		creditos.SetActive (false);
	}

    // Update is called once per frame
    void Update() {
        // Each frame covers the fraction smoothing × deltaTime of the remaining gap, e.g. 5 × 1/60
        // ≈ 0.083, so motion slows near the target. A fraction of 1 or more snaps straight there.
        cameraPrincipal.position = Vector3.Lerp(cameraPrincipal.position, transformDestino.position, smoothing * Time.deltaTime);
		cameraPrincipal.rotation = Quaternion.Lerp (cameraPrincipal.rotation, transformDestino.rotation, smoothing * Time.deltaTime);
    }

    /// <summary>
    /// The index must lie inside transformNavegacoes. Indexes 0 to 3 each show one panel; any other
    /// valid index moves the camera but leaves the panels as they were.
    /// </summary>
    public void PosicionarCamera(int index) {
		transformDestino = transformNavegacoes [index];

		if (index == 0) {
			titulo.SetActive (true);
			selecionarFase.SetActive (false);
			selecionarPersonagem.SetActive (false);
			creditos.SetActive (false);
		}

		if (index == 1) {
			titulo.SetActive (false);
			selecionarFase.SetActive (false);
			selecionarPersonagem.SetActive (true);
			creditos.SetActive (false);
		}

		if (index == 2) {
			titulo.SetActive (false);
			selecionarFase.SetActive (true);
			selecionarPersonagem.SetActive (false);
			creditos.SetActive (false);
		}

		if (index == 3) {
			titulo.SetActive (false);
			selecionarFase.SetActive (false);
			selecionarPersonagem.SetActive (false);
			creditos.SetActive (true);
		}
    }

    public void Sair() {
        Application.Quit();
    }
}
