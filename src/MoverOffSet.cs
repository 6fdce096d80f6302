/*
 * Scrolls the renderer's main texture sideways by velocidade texture units per second,
 * accumulating the offset.
 */
using UnityEngine;

public class MoverOffSet : MonoBehaviour {
	Material moverMaterial;
	public float velocidade;
	private float offSet;

   void Start () {
		moverMaterial = GetComponent<Renderer> ().material;
	}

	void Update () {
		offSet += velocidade * Time.deltaTime;
		moverMaterial.SetTextureOffset ("_MainTex", new Vector2 (offSet, 0));
	}
}
