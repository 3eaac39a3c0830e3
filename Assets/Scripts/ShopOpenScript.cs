/*
 * On press, plays the click sound, shows the pressed texture and starts the shop open animation.
 * It starts the background fade 0.2 s later and loads the Shop scene at 0.5 s, and a mouse release
 * clears StuffDone.
 */
using UnityEngine;
using System.Collections;

public class ShopOpenScript : MonoBehaviour {

	public Texture2D ClickedTexture;
	public Texture2D NormalTexture;
	public Animation AnimToPlay;
	public Animation AnimToPlay2;
	public bool StuffDone = false;
	public AudioSource clicksound;
	// Use this for initialization
	public void Start ()
	{
	
	}

	public IEnumerator OnMouseDown()
	{
		clicksound.Play();
		guiTexture.texture = ClickedTexture;
		AnimToPlay.Play("ShopOpenAnim");


		yield return new WaitForSeconds(0.2f);
		AnimToPlay2.Play ("fadebgreverse");

		yield return new WaitForSeconds (0.3f);
		Application.LoadLevel("Shop");
			
		if(!StuffDone)
			StuffDone = true;
		
	}
	
	public void OnMouseUp()
	{
		if(StuffDone)
			StuffDone = false;
	}
}
