/*
 * Swaps to the clicked texture and plays the target object's default animation on press, then
 * restores the normal texture on release; StuffDone is true only while the press lasts.
 */
using UnityEngine;



[System.Serializable]
public class Button : MonoBehaviour {
    public Texture2D ClickedTexture;
    public Texture2D NormalTexture;
    public GameObject AnimToPlay;
    public bool StuffDone;
    
	
    public void Start () {
		
	}
	
		public void OnMouseDown () {
    guiTexture.texture = ClickedTexture;
     AnimToPlay.animation.Play();
    if (StuffDone == false)
            StuffDone = true;
    }	
    
     public void OnMouseUp () {
    guiTexture.texture = NormalTexture;
    if (StuffDone == true)
            StuffDone = false;
    }
}
