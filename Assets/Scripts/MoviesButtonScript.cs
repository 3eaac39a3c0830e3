/*
 * Toggles a panel that is shared through a static flag. A click plays the click sound, shows the
 * pressed texture and starts the open animation, then after 0.2 s restores the normal texture and
 * marks the panel open. Any later touch, once that animation has finished, plays the close
 * animation and clears the flag.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class MoviesButtonScript : MonoBehaviour
{
	public Texture2D ClickedTexture;
	public Texture2D NormalTexture;
	public Animation AnimToPlay;
	public AudioSource clicksound;
	/// <summary>
	/// Static, so every instance of this button reads and writes the same open state.
	/// </summary>
	[NonSerialized] public static bool movies;

	public void Update ()
	{
		
		if(Input.touchCount > 0)
		{
			
			if (movies == true)
			{
				if (AnimToPlay.IsPlaying("SettingsOpenAnim") == false)
				{
					AnimToPlay.Play("MoviesCloseAnim");
					movies = false;
					guiTexture.texture = NormalTexture;   
				}
			}
			
			
		}
	}

	public void Start()
	{
		
	}

	public IEnumerator OnMouseDown()
	{
		clicksound.Play();
		if (movies == false)
		{
			
			guiTexture.texture = ClickedTexture;
			AnimToPlay.Play("SettingsOpenAnim");


			yield return new WaitForSeconds(0.2f);
			
			guiTexture.texture = NormalTexture;
			movies = true;
		}
	}
}
