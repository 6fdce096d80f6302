/*
 * Plays the level intro. A name panel tweens in to referencia and then out to referencia2. The
 * intro objects are then hidden and GameController starts play, and PularIntro does the same at
 * once.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MoverPainelComNome : MonoBehaviour {
	public RectTransform nome;
	public RectTransform referencia;
	public RectTransform referencia2;
    public GameObject indicadorFase;
    public GameObject nomeCriador;
	
	// Start is called before the first frame update
	void Start() {
		DOTween.Init(false, true, LogBehaviour.ErrorsOnly);

		nome.DOLocalMove (new Vector3 (referencia.localPosition.x, referencia.localPosition.y, 0), 1).SetDelay(.5f);

		StartCoroutine(Proximo());
		
	}

	/// <summary>
	/// Deactivating this object stops the Proximo coroutine, so play is started only once.
	/// </summary>
	public void PularIntro() {
		Debug.Log("Pegou");
		nome.DOLocalMove(new Vector3(referencia2.localPosition.x, referencia2.localPosition.y, 0), 1).SetDelay(.1f);
		this.gameObject.SetActive(false);
        indicadorFase.SetActive(false);
        nomeCriador.SetActive(false);
        GameObject.FindGameObjectWithTag("PularIntro").SetActive(false);

        GameController.Instance.Jogar();


}
	
	/// <summary>
	/// Timeline: the first tween runs 0.5–1.5 s. At 1.2 s the exit tween is queued with a 0.8 s
	/// delay, so it runs 2.0–3.0 s, and at 3.2 s everything is hidden and play starts.
	/// </summary>
	IEnumerator Proximo() {
		yield return new WaitForSeconds (1.2f);
		nome.DOLocalMove (new Vector3 (referencia2.localPosition.x, referencia2.localPosition.y, 0), 1).SetDelay(.8f);

		yield return new WaitForSeconds (2);
		this.gameObject.SetActive(false);
        indicadorFase.SetActive(false);
        nomeCriador.SetActive(false);
        GameObject.FindGameObjectWithTag("PularIntro").SetActive(false);

        GameController.Instance.Jogar();
	}
}
