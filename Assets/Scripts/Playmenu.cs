/*
 * On click, plays the sound and the button and camera animations, shows the pressed texture at 0.2
 * s, starts the background fade at 0.9 s and loads the play menu scene at 1.4 s.
 */
using UnityEngine;
using System.Collections;

public class Playmenu : MonoBehaviour
{
	
	public Texture2D buttonnormal;
	public Texture2D buttonclicked;
	public Animation animation1;
	public Animation animation2;
	public Animation animation3;
	public AudioSource[] sounds;
	public AudioSource playsound;
	// Use this for initialization
	public void Start () {
	
	}

	public IEnumerator OnMouseDown()
	{
		// Both checks must pass, so a click while animation1 plays either close animation does
		// nothing.
		if (animation1.IsPlaying("CreditsCloseAnim") == false)
			if (animation1.IsPlaying("MoviesCloseAnim") == false)
		{
			playsound.Play();	
			animation1.Play ("Playbuttonanimonclick");
			animation3.Play ("MenuCamara2");
			
			yield return new WaitForSeconds (0.2f);
			
			guiTexture.texture = buttonclicked;
			
			yield return new WaitForSeconds (0.7f);
			animation2.Play ("fadebgreverse");
			yield return new WaitForSeconds(0.5f);
			Application.LoadLevel("PlayMenuScene");
		}
		
	}

}
