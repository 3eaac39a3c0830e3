/*
 * On click, loads the play menu scene only while goldsilverbronze.nexton is true.
 */
using UnityEngine;

public class Next : MonoBehaviour {
	

	// Use this for initialization
	public void Start () {
	
	}

	public void OnMouseDown()
	{
		if (goldsilverbronze.nexton)
			Application.LoadLevel("PlayMenuScene");
	}

}
