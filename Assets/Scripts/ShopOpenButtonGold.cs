/*
 * Mirror of the diamond shop button for the gold shop. It toggles goldshopisopen with ShopOpen and
 * ShopClose, and closes the diamond shop through AnimToPlay2 if that shop is open.
 */
using UnityEngine;

[System.Serializable]
public class ShopOpenButtonGold : MonoBehaviour {
    public static bool goldshopisopen;
    public Texture2D ClickedTexture;
    public Texture2D NormalTexture;
    public GameObject AnimToPlay;
     public GameObject AnimToPlay2;
	
	public void Start () {
		// The static flag would otherwise keep the state from an earlier scene, so Start resets it
		// to closed.
		goldshopisopen = false;
	}
	

	
	public void OnMouseDown () {
       
       
    if (goldshopisopen == false){
    guiTexture.texture = ClickedTexture;
     AnimToPlay.animation.Play("ShopOpen");
     goldshopisopen = true;}
   else if(goldshopisopen == true){
    guiTexture.texture = ClickedTexture;
    AnimToPlay.animation.Play("ShopClose");
    goldshopisopen=false;
    }
    
        if (ShopOpenButtonDiamonds.shopisopen == true){
    AnimToPlay2.animation.Play("ShopClose");
    ShopOpenButtonDiamonds.shopisopen = false;
    }
    
    }
}
