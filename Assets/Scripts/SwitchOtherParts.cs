/*
 * At start, reads the saved "selectdisk" index and tints the shield material, the nitro circle
 * sprite and the lose-shield GUI texture to that index's color. It also gives the nitro material
 * the matching texture, and the GUI texture then ends fully transparent.
 */
using UnityEngine;

public class SwitchOtherParts : MonoBehaviour {
	
	public int switchdisks;
	public GUITexture loseshildgui;
	public Material shildmaterial;
	public Material nitromaterial;
	public Texture2D nitrocyan;
	public Texture2D nitroyellow;
	public Texture2D nitrogreen;
	public Texture2D nitromagenta;
	public Texture2D nitrored;
	public Texture2D nitrowhite;
	public Texture2D nitroorange;
	public GameObject nitrocircle;

	// Use this for initialization
	public void Start () {
		// A missing key reads as 0 and, unlike in SwitchLevelColor, is not clamped here, so no
		// branch runs and the materials keep their previous settings.
		switchdisks = PlayerPrefs.GetInt ("selectdisk");

		
		
		if (switchdisks == 1) {

			nitromaterial.mainTexture = nitrocyan;
			shildmaterial.color = Color.cyan;
			nitrocircle.GetComponent<SpriteRenderer>().color = Color.cyan;
			loseshildgui.color = Color.cyan;
			
		}
		
		if (switchdisks == 2) {
			shildmaterial.color = Color.yellow;

			nitromaterial.mainTexture = nitroyellow;
			nitrocircle.GetComponent<SpriteRenderer>().color = Color.yellow;
			loseshildgui.color = Color.yellow;
		}
		
		
		if (switchdisks == 3) {

			shildmaterial.color = Color.green;

			nitromaterial.mainTexture = nitrogreen;
			nitrocircle.GetComponent<SpriteRenderer>().color = Color.green;
			loseshildgui.color = Color.green;
		}
		
		
		if (switchdisks == 4) {

			nitromaterial.mainTexture = nitromagenta;
			// Magenta here is a pink built from its components (red 1, blue 0.4) rather than
			// Color.magenta.
			shildmaterial.color = new Color(1,0,0.4f);
			nitrocircle.GetComponent<SpriteRenderer>().color = new Color(1,0,0.4f);
			loseshildgui.color = new Color(1,0,0.4f);
			
			
			
		}
		
		if (switchdisks == 5) {
			
			nitromaterial.mainTexture = nitrored;

			shildmaterial.color = Color.red;
			nitrocircle.GetComponent<SpriteRenderer>().color = Color.red;
			loseshildgui.color = Color.red;
		}
		if (switchdisks == 6) {
			
			nitromaterial.mainTexture = nitrowhite;
			shildmaterial.color = Color.white;
			nitrocircle.GetComponent<SpriteRenderer>().color = Color.white;
			loseshildgui.color = Color.white;
		}
		
		
		if (switchdisks == 7) {
			
			nitromaterial.mainTexture = nitroorange;

			shildmaterial.color = new Color(1,0.7f,0);
			nitrocircle.GetComponent<SpriteRenderer>().color = new Color(1,0.7f,0);
			loseshildgui.color = new Color(1,0.7f,0);


		}

		// Keeps the chosen RGB but sets alpha to 0, so the GUI texture starts hidden whichever
		// branch ran. It must stay after the branches, whose colors all have alpha 1.
		loseshildgui.color = new Color(loseshildgui.color.r, loseshildgui.color.g, loseshildgui.color.b, 0);

	}

	public void Update () {
	}

}
