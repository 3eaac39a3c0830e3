/*
 * Selector for one disk. The disk counts as owned when the PlayerPrefs value under the key in
 * boughta equals othernumber. That value is read only once, at Start.
 */
using UnityEngine;

[System.Serializable]
public class DiskSelect : MonoBehaviour {
    public  Texture2D BlockedTexture;
    public Texture2D NormalTexture;

    public Texture2D SelectedTexture;
    public  string boughta= "1";
    public int othernumber;
    
    public int bought1;
    public GameObject animtoplay;
    
	
    public void Start () {
		bought1 = PlayerPrefs.GetInt(boughta);
	}
	
    public void Update () {
		
		// An owned but unselected disk shows NormalTexture, and the selected disk shows
		// SelectedTexture. In any other case the texture is left unchanged.
		if(bought1 == othernumber && PlayerPrefs.GetInt("selectdisk") != othernumber)
			guiTexture.texture = NormalTexture;
		if(PlayerPrefs.GetInt("selectdisk") == othernumber)
			guiTexture.texture = SelectedTexture;
			
	}
	
	public void OnMouseDown () {
        // Pressing an owned disk that is not yet selected stores othernumber in "selectdisk",
        // plays its animation and plays its sound.
        if(bought1 == othernumber && PlayerPrefs.GetInt("selectdisk") != othernumber){
        animtoplay.animation.Play();
         PlayerPrefs.SetInt("selectdisk", othernumber);
         audio.Play();
		}
	}
}
