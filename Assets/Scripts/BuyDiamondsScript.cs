/*
 * Two-step purchase button: the first press highlights it, and the second press adds recompensa to
 * the "diamonds" value in PlayerPrefs and resets the texture.
 */
using UnityEngine;



[System.Serializable]
public class BuyDiamondsScript : MonoBehaviour {
    public Texture2D ClickedTexture;
    public Texture2D NormalTexture;
    public GameObject AnimToPlay;
    public bool StuffDone;
   
    public int recompensa;
    public int precio;
    
    public bool firstclick;
    public bool secondclick;
    
    
	
    public void Start () {
		
	}
	
    /// <summary>
    /// Any touch whose first contact falls outside this texture cancels a pending first press, so
    /// the confirming press must come before touching anywhere else.
    /// </summary>
    public void Update () {
		if(Input.touchCount > 0)
    if (guiTexture.HitTest(Input.GetTouch(0).position) == false)
    {
        guiTexture.texture = NormalTexture;
        firstclick=false;
       }
		
	}
	
	 
	
		public void OnMouseDown () {
    if (firstclick==false){
    guiTexture.texture = ClickedTexture;
    firstclick=true;
    }
   else if(firstclick==true){
    guiTexture.texture = NormalTexture;
    PlayerPrefs.SetInt("diamonds", PlayerPrefs.GetInt("diamonds")+recompensa);
    firstclick=false;
    }
    
    
    
    }
}
