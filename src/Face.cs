/*
 * Each frame copies the world positions of four assigned transforms into same-named vector
 * properties of the renderer's shared material, so every renderer using that material sees them;
 * all four transforms must be assigned.
 */
using UnityEngine;

public class Face : MonoBehaviour
{
	public Transform left_cheekbone;
	public Transform right_cheekbone;
	public Transform left_brow;
	public Transform right_brow;
	// Use this for initialization
	void Start ()
	{
		Vector3[] vecs=GetComponent<MeshFilter>().mesh.vertices;
	}
	
	// Update is called once per frame
	void Update ()
	{
		Material material=renderer.sharedMaterial;
		material.SetVector("left_cheekbone",left_cheekbone.position);
		material.SetVector("right_cheekbone",right_cheekbone.position);
		material.SetVector("left_brow",left_brow.position);
		material.SetVector("right_brow",right_brow.position);
	}
}
