/*
 * Close button for the shop panels. On press it plays ShopClose on the target object and clears
 * both static shop flags, so the next press of either open button opens its shop again.
 */
using UnityEngine;

[System.Serializable]
public class CloseShop : MonoBehaviour {
    public Texture2D ClickedTexture;
    public Texture2D NormalTexture;
    public GameObject AnimToPlay;
    public bool StuffDone;
    
	
    public void Start () {
		
	}
	
		public void OnMouseDown () {
    guiTexture.texture = ClickedTexture;
     AnimToPlay.animation.Play();
     // Playing ShopClose by name right after the default animation makes ShopClose the clip that
     // ends up running.
     AnimToPlay.animation.Play("ShopClose");
     
     
     
     
    ShopOpenButtonDiamonds.shopisopen = false;
    ShopOpenButtonGold.goldshopisopen = false;
    if (StuffDone == false)
            StuffDone = true;
    }	
    
     public void OnMouseUp () {
    guiTexture.texture = NormalTexture;
    if (StuffDone == true)
            StuffDone = false;
    }
}
