/*
 * Draws one player stroke as a LineRenderer with a matching EdgeCollider2D, and gives it a limited
 * life. In Start the saved "Linha" choice picks the stroke's colour and a lifetime between 3.0 and
 * 3.9 seconds. It also schedules the object's destruction and starts a coroutine that flashes the
 * line red in its last 0.8 seconds. Every stroke also raises a per-scene stroke count kept in
 * PlayerPrefs. While drawing, UpdateLine is fed world positions, and SetPoint appends them to the
 * points list, the renderer and the collider together.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Line : MonoBehaviour {

	//LineRenderers
	public LineRenderer lineRenderer;
	public EdgeCollider2D edgeCol;

    /// <summary>
    /// Seconds the stroke lives. It is set in Start before PiscarLinha starts, and the coroutine
    /// reads it for its first wait.
    /// </summary>
    private float tempoLinhaSumir;
    /// <summary>
    /// Strokes drawn so far in the active scene, loaded from PlayerPrefs and written back.
    /// </summary>
    private int riscoNaFase;
    private int riscoTotal;

	//Not set by user
	//Points List
	private List<Vector2> points;

	//Unique colors
	public Color cor1Preta;
	public Color cor2Silver;
    public Color cor3Indigo;
	public Color cor4Blue;
	public Color cor5DeepPink;
	public Color cor6SlateGray;
	public Color cor7Thistle;
	public Color cor8Purple;
	public Color cor9Gold;
	public Color cor10DarkOrange;
    /// <summary>
    /// The stroke's own colour, which PiscarLinha alternates with red.
    /// </summary>
    private Color corQueVaiPiscar;

    int corSelecionada;

    public void Start() {
        // Defaults to 1 when nothing is saved. A value outside 1 to 10 matches no branch below, so
        // the stroke keeps the prefab's colours, is never destroyed by timer and never flashes,
        // though it is still counted.
        corSelecionada = PlayerPrefs.GetInt("Linha", 1);
        if (corSelecionada == 1) {
            Debug.Log("CAIU NO PRETO");
            tempoLinhaSumir = 3;
            // The delayed Destroy also ends the object's coroutines, so the last red set by
            // PiscarLinha lasts until this moment.
            Destroy(this.gameObject, tempoLinhaSumir);

            lineRenderer.startColor = cor1Preta;
            lineRenderer.endColor = cor1Preta;
            corQueVaiPiscar = cor1Preta;
            StartCoroutine(PiscarLinha());
        }

        if (corSelecionada == 2) {
        tempoLinhaSumir = 3.1f;
        Destroy(this.gameObject, tempoLinhaSumir);
        lineRenderer.startColor = cor2Silver;
        lineRenderer.endColor = cor2Silver;
        corQueVaiPiscar = cor2Silver;
        StartCoroutine(PiscarLinha());
    }

    if (corSelecionada == 3) {
        tempoLinhaSumir = 3.2f;
        Destroy(this.gameObject, tempoLinhaSumir);
        lineRenderer.startColor = cor3Indigo;
        lineRenderer.endColor = cor3Indigo;
        corQueVaiPiscar = cor3Indigo;
        StartCoroutine(PiscarLinha());
    }

    if (corSelecionada == 4) {
        tempoLinhaSumir = 3.3f;
        Destroy(this.gameObject, tempoLinhaSumir);
        lineRenderer.startColor = cor4Blue;
        lineRenderer.endColor = cor4Blue;
        corQueVaiPiscar = cor4Blue;
        StartCoroutine(PiscarLinha());
    }

    if (corSelecionada == 5) {
        tempoLinhaSumir = 3.4f;
        Destroy(this.gameObject, tempoLinhaSumir);
        lineRenderer.startColor = cor5DeepPink;
        lineRenderer.endColor = cor5DeepPink;
        corQueVaiPiscar = cor5DeepPink;
        StartCoroutine(PiscarLinha());
    }

    if (corSelecionada == 6) {
        tempoLinhaSumir = 3.5f;
        Destroy(this.gameObject, tempoLinhaSumir);
        lineRenderer.startColor = cor6SlateGray;
        lineRenderer.endColor = cor6SlateGray;
        corQueVaiPiscar = cor6SlateGray;
        StartCoroutine(PiscarLinha());
    }

    if (corSelecionada == 7) {
        tempoLinhaSumir = 3.6f;
        Destroy(this.gameObject, tempoLinhaSumir);
        lineRenderer.startColor = cor7Thistle;
        lineRenderer.endColor = cor7Thistle;
        corQueVaiPiscar = cor7Thistle;
        StartCoroutine(PiscarLinha());
    }

    if (corSelecionada == 8) {
        tempoLinhaSumir = 3.7f;
        Destroy(this.gameObject, tempoLinhaSumir);
        lineRenderer.startColor = cor8Purple;
        lineRenderer.endColor = cor8Purple;
        corQueVaiPiscar = cor8Purple;
        StartCoroutine(PiscarLinha());
    }

    if (corSelecionada == 9) {
        tempoLinhaSumir = 3.8f;
        Destroy(this.gameObject, tempoLinhaSumir);
        lineRenderer.startColor = cor9Gold;
        lineRenderer.endColor = cor9Gold;
        corQueVaiPiscar = cor9Gold;
        StartCoroutine(PiscarLinha());
    }

    if (corSelecionada == 10) {
        tempoLinhaSumir = 3.9f;
        Destroy(this.gameObject, tempoLinhaSumir);
        lineRenderer.startColor = cor10DarkOrange;
        lineRenderer.endColor = cor10DarkOrange;
        corQueVaiPiscar = cor10DarkOrange;
        StartCoroutine(PiscarLinha());
    }

    var cena = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
    // The key includes the scene name, so each level keeps its own count that is never reset here.
    // For example, the fifth stroke in a level saves 5 under that level's key.
    riscoNaFase = PlayerPrefs.GetInt("riscoFase_" + cena.name, 0);
    riscoNaFase ++;
    PlayerPrefs.SetInt("riscoFase_" + cena.name, riscoNaFase);
    ContadorDeLinhas.Instance.AtualizarHUDLinha(riscoNaFase); 
    }

    /// <summary>
    /// Called each frame while drawing. The first call creates the list and stores the point with
    /// no distance test. Later points are stored only when they are more than 0.1 world units from
    /// the last one, so a still pointer adds nothing.
    /// </summary>
    public void UpdateLine (Vector2 mousePos) {

		//Have we set any points yet?
		if (points == null) {
			points = new List<Vector2>();
			SetPoint(mousePos);
			return;
		}

        //If the distance between the last set point and our mouse position...
        if (Vector2.Distance(points.Last(), mousePos) > .1f) {

            //...set a point there
            SetPoint(mousePos);
        }

	}

	/// <summary>
	/// Keeps list, renderer and collider in step. The renderer grows by one position and only the
	/// new last index is written, so earlier positions stay as they were.
	/// </summary>
	void SetPoint (Vector2 point) {

		//Add point to list
		points.Add(point);

		//Update linerenderer
		lineRenderer.positionCount = points.Count;
		lineRenderer.SetPosition(points.Count - 1, point);

		//Update edgecollider
		if (points.Count > 1) {
			// An EdgeCollider2D needs at least two points, so a one-point stroke has no collision
			// shape yet. After that, the whole list is copied on each new point.
			edgeCol.points = points.ToArray();
		}
	}

    /// <summary>
    /// Trace for a 3 s lifetime: red at 2.2 s, then colour at 2.3, red at 2.4, colour at 2.5, red
    /// at 2.6, colour at 2.7 and red at 2.8. The object is destroyed at 3.0 s while still red.
    /// </summary>
    IEnumerator PiscarLinha() {
        yield return new WaitForSeconds(tempoLinhaSumir - .8f);
        lineRenderer.startColor = Color.red;
        lineRenderer.endColor = Color.red;

        yield return new WaitForSeconds(0.1f);
        lineRenderer.startColor = corQueVaiPiscar;
        lineRenderer.endColor = corQueVaiPiscar;

        yield return new WaitForSeconds(0.1f);
        lineRenderer.startColor = Color.red;
        lineRenderer.endColor = Color.red;

        yield return new WaitForSeconds(0.1f);
        lineRenderer.startColor = corQueVaiPiscar;
        lineRenderer.endColor = corQueVaiPiscar;

        yield return new WaitForSeconds(0.1f);
        lineRenderer.startColor = Color.red;
        lineRenderer.endColor = Color.red;

        yield return new WaitForSeconds(0.1f);
        lineRenderer.startColor = corQueVaiPiscar;
        lineRenderer.endColor = corQueVaiPiscar;

        yield return new WaitForSeconds(0.1f);
        lineRenderer.startColor = Color.red;
        lineRenderer.endColor = Color.red;

        yield return new WaitForSeconds(0.1f);
        lineRenderer.startColor = corQueVaiPiscar;
        lineRenderer.endColor = corQueVaiPiscar;

        yield return new WaitForSeconds(0.1f);
        lineRenderer.startColor = Color.red;
        lineRenderer.endColor = Color.red;

    }
}
