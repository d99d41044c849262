/*
 * At start, puts the particle system's renderer in sorting layer layerName at order _layerIndex.
 */
using UnityEngine;

public class LayerPaticle : MonoBehaviour {
	public string layerName;
	public int _layerIndex;
	// Use this for initialization
	void Start () {
		GetComponent <ParticleSystem> ().GetComponent <Renderer> ().sortingLayerName = layerName;
		GetComponent <ParticleSystem> ().GetComponent <Renderer> ().sortingOrder = _layerIndex;
	}

}
