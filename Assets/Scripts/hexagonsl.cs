/*
 * Each frame, tints this GUI texture by the saved "selectdisk" index at half alpha. Index 8 gets a
 * blue tint, and any index outside 1 to 8 leaves the last color in place.
 */
using UnityEngine;


public class hexagonsl : MonoBehaviour
{
		
	// Use this for initialization
	public void Start ()
	{
			
	}
		
	// Update is called once per frame
	public void Update ()
	{
		// PlayerPrefs is read again for each comparison, up to eight reads per frame.
		if (PlayerPrefs.GetInt ("selectdisk") == 1) 
			guiTexture.color = new Color (0, 1, 0.9f, 0.5f);
		if (PlayerPrefs.GetInt ("selectdisk") == 2)
			guiTexture.color = new Color (1, 1, 0, 0.5f);
		if (PlayerPrefs.GetInt ("selectdisk") == 3)
			guiTexture.color = new Color (0, 1, 0, 0.5f);
		if (PlayerPrefs.GetInt ("selectdisk") == 4)
			guiTexture.color = new Color (1, 0, 0.7f, 0.5f);
		if (PlayerPrefs.GetInt ("selectdisk") == 5)
			guiTexture.color = new Color (1, 0, 0, 0.5f);
		if (PlayerPrefs.GetInt ("selectdisk") == 6)
			guiTexture.color = new Color (1, 1, 1, 0.5f);
		if (PlayerPrefs.GetInt ("selectdisk") == 7)
			guiTexture.color = new Color (1, 0.3f, 0, 0.5f);
		if (PlayerPrefs.GetInt ("selectdisk") == 8)
			guiTexture.color = new Color (0, 0.3f, 1, 0.5f);
			
	}
}
