/*
 * Exit button that plays a click sound and the ExitAnim animation, then quits the application.
 */
using UnityEngine;
using System.Collections;



[System.Serializable]
public class ExitScript : MonoBehaviour {
    public Texture2D ClickedTexture;
    public Texture2D NormalTexture;
    public GameObject AnimToPlay;
    public bool StuffDone;
    public AudioSource clicksound;
    
    

    public void Start () {
		
	}
	
    public IEnumerator OnMouseDown () {
        clicksound.Play();
            
    guiTexture.texture = ClickedTexture;
     AnimToPlay.animation.Play("ExitAnim");
        // The half-second wait lets the exit animation play before Application.Quit; in the editor
        // Quit is ignored, so the lines after it still run.
        yield return new WaitForSeconds(0.5f);
    Application.Quit();
    if (StuffDone == false)
            StuffDone = true;
    }	
    
     public void OnMouseUp () {
     if (StuffDone == true)
            StuffDone = false;
    }
}
