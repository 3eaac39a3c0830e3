/*
 * On click, plays this object's default animation and loads the Shop scene 0.4 s later.
 */
using UnityEngine;
using System.Collections;

public class Shopbutton : MonoBehaviour
{

	// Use this for initialization
	public void Start () {
	
	}

	public IEnumerator OnMouseDown ()
	{
		animation.Play();
		yield return new WaitForSeconds(0.4f);
		Application.LoadLevel("Shop");
	}

}
