/*
 * Slides this object along its own x axis at velocidade units per second.
 */
using UnityEngine;

public class MoverNuvens : MonoBehaviour {
	public float velocidade;

	void Update () {
		transform.Translate (velocidade * Time.deltaTime, 0, 0);

	}
}
