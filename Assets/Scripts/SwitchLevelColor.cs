/*
 * On click, reads the saved "selectdisk" index and re-skins the level to match it. The platform,
 * the three walls, the start piece and both obstacle materials get that index's textures, and
 * beculet gets a tint color. Every renderer that shares these Material objects shows the change.
 */
using UnityEngine;
using System;


[Serializable]
public class SwitchLevelColor : MonoBehaviour {

	/// <summary>
	/// Index last read from PlayerPrefs; it is overwritten on each click.
	/// </summary>
	public int switchdisks;
	/// <summary>
	/// Each Material field below is followed by its seven textures, listed in index order from cyan
	/// (1) to orange (7).
	/// </summary>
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
		// A missing key reads as 0, which the clamp below turns into 1, so the cyan set is the
		// default.
		switchdisks = PlayerPrefs.GetInt ("selectdisk");

		// Only values below 1 are clamped. An index above 7 matches no branch and leaves every
		// material as it was.
		if (switchdisks < 1)
			switchdisks = 1;

		// Indices 1 to 7 map to cyan, yellow, green, magenta, red, white and orange. Each branch
		// sets the same eight targets in the same way.
		if (switchdisks == 1) {
			
			platform.mainTexture = cyanplatform;

			// Obstacle textures are chosen by number, so normalobstacle1 and circleobstacle1
			// belong to index 1.
			normalobstacle.mainTexture = normalobstacle1;

			beculet.color = Color.cyan;

			wall1.mainTexture = cyanwall;
			 	   	wall2.mainTexture = cyanwall2;
			 		wall3.mainTexture = cyanwall3;
					

			startthing.mainTexture = stcyan;

			circleobstaclemat.mainTexture = circleobstacle1;
		}
		
		if (switchdisks == 2) {
			platform.mainTexture = yellowplatform;

			normalobstacle.mainTexture = normalobstacle2;

			beculet.color = Color.yellow;

			wall1.mainTexture = yellowwall;
			wall2.mainTexture = yellowwall2;
			wall3.mainTexture = yellowwall3;


			startthing.mainTexture = styellow;

			circleobstaclemat.mainTexture = circleobstacle2;
		}
		
		
		if (switchdisks == 3) {
			
			platform.mainTexture = greenplatform;

			normalobstacle.mainTexture = normalobstacle3;

			beculet.color = Color.green;

			wall1.mainTexture = greenwall;
			wall2.mainTexture = greenwall2;
			wall3.mainTexture = greenwall3;

			startthing.mainTexture = stgreen;

			circleobstaclemat.mainTexture = circleobstacle3;
		}
		
		
		if (switchdisks == 4) {
			
			platform.mainTexture = magentaplatform;

			normalobstacle.mainTexture = normalobstacle4;

			beculet.color = Color.magenta;

			wall1.mainTexture = magentawall;
			wall2.mainTexture = magentawall2;
			wall3.mainTexture = magentawall3;

			startthing.mainTexture = stmagenta;
			circleobstaclemat.mainTexture = circleobstacle4;
			
			
			
		}
		
		if (switchdisks == 5) {
			
			platform.mainTexture = redplatform;

			normalobstacle.mainTexture = normalobstacle5;

			beculet.color = Color.red;

			wall1.mainTexture = redwall;
			wall2.mainTexture = redwall2;
			wall3.mainTexture = redwall3;

			startthing.mainTexture = stred;
			circleobstaclemat.mainTexture = circleobstacle5;
		}
		if (switchdisks == 6) {
			
			platform.mainTexture = whiteplatform;

			normalobstacle.mainTexture = normalobstacle6;

			beculet.color = Color.white;

			wall1.mainTexture = whitewall;
			wall2.mainTexture = whitewall2;
			wall3.mainTexture = whitewall3;

			startthing.mainTexture = stwhite;
			circleobstaclemat.mainTexture = circleobstacle6;
		}
		
		
		if (switchdisks == 7) {
			
			platform.mainTexture = orangeplatform;

			normalobstacle.mainTexture = normalobstacle7;

			// Orange has no Color constant, so the tint is built from its components. Its alpha of
			// 0.1 differs from the built-in colors, which are fully opaque.
			beculet.color = new Color(0.9f,0.7f,0.1f,0.1f);

			wall1.mainTexture = orangewall;
			wall2.mainTexture = orangewall2;
			wall3.mainTexture = orangewall3;

			startthing.mainTexture = storange;
			circleobstaclemat.mainTexture = circleobstacle7;
		}
	}

	public void Update()
	{
	}

}
