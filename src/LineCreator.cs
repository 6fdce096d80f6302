using CnControls;
using UnityEngine;

/// <summary>
/// Spawns one Line per press of the "Desenhar" button and feeds it the cursor position until the
/// button is released.
/// </summary>
public class LineCreator : MonoBehaviour {

	//Prefab
	public GameObject linePrefab;

	//Active instance
	Line activeLine;

	// Start is called before the first frame update
	void Start () {

	}

    // Update is called once per frame
    void Update () {

        // Handle new lines
		if (CnInputManager.GetButtonDown("Desenhar")) {

			//Instantiate
			GameObject go = Instantiate(linePrefab);
			activeLine = go.GetComponent<Line>();

		}

		//Give activeline our mousepos
        if (CnInputManager.GetButtonUp("Desenhar")) {
            // Releasing the button detaches the line but does not remove it; the line still
            // removes itself on its own timer.
            activeLine = null;
        }
        if (activeLine != null) {
			// The z value returned by the camera is dropped when it becomes a Vector2, so points lie
			// on the 2D plane.
			Vector2 pointToSet = Camera.main.ScreenToWorldPoint( Input.mousePosition );
			activeLine.UpdateLine(pointToSet);
		}

    }
}
