/*
 * Opens the upgrade dialog. While YesUpgradeButton.upgradable is false the button shows the
 * unavailable texture. A press shows the clicked texture and plays AnimToPlay only when the
 * upgrade is affordable. On release NormalTexture comes back, and the next Update replaces it
 * again if the upgrade is still unaffordable.
 */
using UnityEngine;

[System.Serializable]
public class UpgradeButton : MonoBehaviour {
    public  Texture2D ClickedTexture;
    public  Texture2D NormalTexture;
    public  Texture2D unavailable;
    public  GameObject AnimToPlay;
    public  GameObject thewindow;
    public bool StuffDone;
    public  GUITexture no;
    
    
    
	
    public void Start () {
	
    }
    
    public void Update () {
	if(YesUpgradeButton.upgradable==false)
      guiTexture.texture = unavailable;
      
       if(Input.touchCount > 0)
      if(Input.GetTouch(0).phase == TouchPhase.Began){
      
            // A touch that begins on the no texture hides the dialog window by scaling it to zero.
            if(no.guiTexture.HitTest(Input.GetTouch(0).position)){
      thewindow.transform.localScale = new Vector3(0, 0, 0);
    }
        }
	}
    
    public void OnMouseDown () {
        if(YesUpgradeButton.upgradable == true)
        guiTexture.texture = ClickedTexture;
     if(YesUpgradeButton.upgradable == true)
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
