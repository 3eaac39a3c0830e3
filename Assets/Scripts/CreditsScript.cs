/*
 * Toggles a credits panel. Each press plays the click sound, then either opens the panel with
 * CreditsAnim or closes it with CreditsCloseAnim, and the credits flag tracks which state it is
 * in.
 */
using UnityEngine;
using System.Collections;



[System.Serializable]
public class CreditsScript : MonoBehaviour {
    public Texture2D ClickedTexture;
    public Texture2D NormalTexture;
    public Animation animation1;
    public bool StuffDone;
    public AudioSource clicksound;
    public bool credits;
    
    
	
    public void Start () {
		
	}
	
    public void Update () {
       // While the panel is open, a touch closes it only once CreditsAnim has stopped playing;
       // touches during the opening animation do nothing.
       if(Input.touchCount > 0)
    if(credits == true && animation1.IsPlaying("CreditsAnim")==false){
        animation1.Play("CreditsCloseAnim");
        credits=false;
        guiTexture.texture = NormalTexture; 
    }
       
       
    }
	
	
            /// <summary>
            /// Returning IEnumerator makes Unity run this handler as a coroutine, which allows the
            /// wait in the closing branch.
            /// </summary>
            public IEnumerator OnMouseDown () {
    clicksound.Play();
 if (credits == false){
    guiTexture.texture = ClickedTexture;
    animation1.Play("CreditsAnim");
    credits = true;
    
    }
   else if(credits == true){
    animation1.Play("CreditsCloseAnim");
    credits =false;
    // The texture resets 0.4 seconds after the close animation starts, unless the credits were
    // opened again meanwhile, while opening swaps it immediately.
    yield return new WaitForSeconds(0.4f);
    if (credits == false)
    guiTexture.texture = NormalTexture; 
    }
    if (StuffDone == false)
            StuffDone = true;
    
    }
    
     public void OnMouseUp () {
     if (StuffDone == true)
            StuffDone = false;
    }
}
