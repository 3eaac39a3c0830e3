/*
 * On press, shows the pressed texture and plays the settings open animation. After two waits
 * totalling 0.5 s it sets StuffDone, which a mouse release clears.
 */
using UnityEngine;
using System.Collections;

public class SettingsScript : MonoBehaviour {

	public Texture2D ClickedTexture;
	public Texture2D NormalTexture;
	public Animation AnimToPlay;
	public Animation AnimToPlay2;
	public bool StuffDone = false;

	// Use this for initialization
	public void Start () {
	
	}

	public IEnumerator OnMouseDown()
	{

			guiTexture.texture = ClickedTexture;
			AnimToPlay.Play("SettingsOpenAnim");


			yield return new WaitForSeconds(0.2f);


			yield return new WaitForSeconds(0.3f);
			
			if(!StuffDone)
				StuffDone = true;

	}

	public void OnMouseUp()
	{
		if(StuffDone)
			StuffDone = false;
	}

}
