/*
 * Toggles the diamond shop panel with the ShopOpen and ShopClose animations. Its state is kept in
 * the static shopisopen, which CloseShop and ShopOpenButtonGold also read and clear. Any press
 * also closes the gold shop if that shop is open.
 */
using UnityEngine;

[System.Serializable]
public class ShopOpenButtonDiamonds : MonoBehaviour {
    public static  bool shopisopen;
    public Texture2D ClickedTexture;
    public Texture2D NormalTexture;
    public  GameObject AnimToPlay;
    public  GameObject AnimToPlay2;
	
    public  void Start () {
		// Static fields keep their value across scene loads, so Start resets the flag to closed.
		shopisopen = false;
	}
	
	public void OnMouseDown () {
        
       Debug.Log(shopisopen);
       
       
    if (shopisopen == false){
    guiTexture.texture = ClickedTexture;
     AnimToPlay.animation.Play("ShopOpen");
     shopisopen = true;}
   else if(shopisopen == true){
    guiTexture.texture = ClickedTexture;
    AnimToPlay.animation.Play("ShopClose");
    shopisopen=false;
    }
    
    
    if (ShopOpenButtonGold.goldshopisopen == true){
    AnimToPlay2.animation.Play("ShopClose");
    ShopOpenButtonGold.goldshopisopen = false;
    }
    }
}
