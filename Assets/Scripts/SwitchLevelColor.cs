using UnityEngine;
using System;


/// <summary>
/// Applies the saved theme to the level materials on click. Each branch sets platform, obstacles,
/// walls, start piece and circle obstacles together.
/// </summary>
[Serializable]
public class SwitchLevelColor : MonoBehaviour {

	public int switchdisks;
	public Material platform;
	public Texture2D cyanplatform;
	public Texture2D yellowplatform;
	public Texture2D greenplatform;
	public Texture2D magentaplatform;
	public Texture2D redplatform;
	public Texture2D whiteplatform;
	public Texture2D orangeplatform;
	public Material beculet;
	public Material wall1;
	public Texture2D cyanwall;
	public Texture2D yellowwall;
	public Texture2D greenwall;
	public Texture2D magentawall;
	public Texture2D redwall;
	public Texture2D whitewall;
	public Texture2D orangewall;
	public Material startthing;
	public Texture2D stcyan;
	public Texture2D styellow;
	public Texture2D stgreen;
	public Texture2D stmagenta;
	public Texture2D stred;
	public Texture2D stwhite;
	public Texture2D storange;
	public Material wall2;
	public Texture2D cyanwall2;
	public Texture2D yellowwall2;
	public Texture2D greenwall2;
	public Texture2D magentawall2;
	public Texture2D redwall2;
	public Texture2D whitewall2;
	public Texture2D orangewall2;

	
	public Material wall3;
	public Texture2D cyanwall3;
	public Texture2D yellowwall3;
	public Texture2D greenwall3;
	public Texture2D magentawall3;
	public Texture2D redwall3;
	public Texture2D whitewall3;
	public Texture2D orangewall3;

	public Material normalobstacle;
	public Texture2D normalobstacle1;
	public Texture2D normalobstacle2;
	public Texture2D normalobstacle3;
	public Texture2D normalobstacle4;
	public Texture2D normalobstacle5;
	public Texture2D normalobstacle6;
	public Texture2D normalobstacle7;

	public Material circleobstaclemat;
	public Texture2D circleobstacle1;
	public Texture2D circleobstacle2;
	public Texture2D circleobstacle3;
	public Texture2D circleobstacle4;
	public Texture2D circleobstacle5;
	public Texture2D circleobstacle6;
	public Texture2D circleobstacle7;

	public void OnMouseDown()
	{
		// The key is read on each click, so a theme chosen by UseButton shows up the next time
		// this is pressed.
		switchdisks = PlayerPrefs.GetInt ("selectdisk");

		// A missing key reads as 0. Zero and negative values fall back to theme 1, so a new player
		// gets the cyan set.
		if (switchdisks < 1)
			switchdisks = 1;

		// Values above 7 match no branch and leave every material as it was.
		if (switchdisks == 1) {
			
			// These change Material objects, so every renderer using the same material picks up
			// the new texture.
			platform.mainTexture = (Texture)cyanplatform;

			normalobstacle.mainTexture = (Texture)normalobstacle1;

			// beculet is tinted through its color rather than given a texture.
			beculet.color = Color.cyan;

			wall1.mainTexture = (Texture)cyanwall;
			 	   	wall2.mainTexture = (Texture)cyanwall2;
			 		wall3.mainTexture = (Texture)cyanwall3;
					

			startthing.mainTexture = (Texture)stcyan;

			circleobstaclemat.mainTexture = (Texture)circleobstacle1;
		}
		
		if (switchdisks == 2) {
			platform.mainTexture = (Texture)yellowplatform;

			normalobstacle.mainTexture = (Texture)normalobstacle2;

			beculet.color = Color.yellow;

			wall1.mainTexture = (Texture)yellowwall;
			wall2.mainTexture = (Texture)yellowwall2;
			wall3.mainTexture = (Texture)yellowwall3;


			startthing.mainTexture = (Texture)styellow;

			circleobstaclemat.mainTexture = (Texture)circleobstacle2;
		}
		
		
		if (switchdisks == 3) {
			
			platform.mainTexture = (Texture)greenplatform;

			normalobstacle.mainTexture = (Texture)normalobstacle3;

			beculet.color = Color.green;

			wall1.mainTexture = (Texture)greenwall;
			wall2.mainTexture = (Texture)greenwall2;
			wall3.mainTexture = (Texture)greenwall3;

			startthing.mainTexture = (Texture)stgreen;

			circleobstaclemat.mainTexture = (Texture)circleobstacle3;
		}
		
		
		if (switchdisks == 4) {
			
			platform.mainTexture = (Texture)magentaplatform;

			normalobstacle.mainTexture = (Texture)normalobstacle4;

			beculet.color = Color.magenta;

			wall1.mainTexture = (Texture)magentawall;
			wall2.mainTexture = (Texture)magentawall2;
			wall3.mainTexture = (Texture)magentawall3;

			startthing.mainTexture = (Texture)stmagenta;
			circleobstaclemat.mainTexture = (Texture)circleobstacle4;
			
			
			
		}
		
		if (switchdisks == 5) {
			
			platform.mainTexture = (Texture)redplatform;

			normalobstacle.mainTexture = (Texture)normalobstacle5;

			beculet.color = Color.red;

			wall1.mainTexture = (Texture)redwall;
			wall2.mainTexture = (Texture)redwall2;
			wall3.mainTexture = (Texture)redwall3;

			startthing.mainTexture = (Texture)stred;
			circleobstaclemat.mainTexture = (Texture)circleobstacle5;
		}
		if (switchdisks == 6) {
			
			platform.mainTexture = (Texture)whiteplatform;

			normalobstacle.mainTexture = (Texture)normalobstacle6;

			beculet.color = Color.white;

			wall1.mainTexture = (Texture)whitewall;
			wall2.mainTexture = (Texture)whitewall2;
			wall3.mainTexture = (Texture)whitewall3;

			startthing.mainTexture = (Texture)stwhite;
			circleobstaclemat.mainTexture = (Texture)circleobstacle6;
		}
		
		
		if (switchdisks == 7) {
			
			platform.mainTexture = (Texture)orangeplatform;

			normalobstacle.mainTexture = (Texture)normalobstacle7;

			// The orange tint has alpha 0.1, while the built-in Color values used in the other
			// branches have alpha 1.
			beculet.color = new Color(0.9f,0.7f,0.1f,0.1f);

			wall1.mainTexture = (Texture)orangewall;
			wall2.mainTexture = (Texture)orangewall2;
			wall3.mainTexture = (Texture)orangewall3;

			startthing.mainTexture = (Texture)storange;
			circleobstaclemat.mainTexture = (Texture)circleobstacle7;
		}
	}

	public void Update()
	{
	}

}
