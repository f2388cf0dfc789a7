/*
 * At Start, sets this object's renderer sorting layer and sorting order from the inspector values.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetParticleSortingLayer : MonoBehaviour
{
	public string sortingLayerName ;
	public int sortOrder ;
	// Use this for initialization
	void Start ()
	{
	
		gameObject.GetComponent<Renderer> ().sortingLayerName = sortingLayerName;
		GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingOrder = sortOrder ; 
	
	
		
	}
	
}
