/*
 * Shows and sells up to four brake upgrade levels. The level is kept as the float "BrakeLvl" in
 * PlayerPrefs and paid for from the shared "coins" integer. Start loads the level and caps it at
 * 4. Update recomputes the price every frame, picks the texture and colours, and decides whether
 * the coin balance covers the price. A mouse press buys one level, and StuffDone blocks further
 * purchases until the button is released.
 */
using UnityEngine;



[System.Serializable]
public class BrakeUpgrade : MonoBehaviour {
	
	
    public  GUITexture maintexture;
    public Texture2D level0, level1, level2, level3, level4;
    public  GUIText pricetext;
    public GUIText upgradetext;
    public  bool StuffDone;
	
	
	/// <summary>
	/// The level is a float because it is stored with PlayerPrefs.GetFloat/SetFloat; the whole
	/// values 0 to 4 select the textures below.
	/// </summary>
	public float lvl;
	public int price;
	public  bool upgradable = false;
    public  GUITexture upgradabletexture;
	public   int coste;
	
    public void Start () {
		
	
        lvl = PlayerPrefs.GetFloat("BrakeLvl");
         Debug.Log(lvl);
        if( lvl>=4)
        {
            lvl=4;
             upgradetext.text = "   max";
        }
	}
	
	
    public void Update () {
	
    if(upgradable==true)
        upgradabletexture.enabled=true;
    if(upgradable==false)
        upgradabletexture.enabled=false;
    
	// The price grows linearly with the level: with coste 5 and lvl 2 it is 250*5*2 = 2500, and at
	// level 0 it is 0.
	price = (int)(250 * coste  * lvl);
    if (lvl!=4)
        pricetext.text= string.Empty + price;
        
    
    if(upgradable == true)
        upgradetext.color = new Color(0.9f, 0, 0.3f, 1);   ///  color  090 003
    
     if(upgradable == false && lvl<4)
        upgradetext.color = Color.red;
		
    Debug.Log("BrakeLevel:" + lvl+"/4");
		
        // Holding A sets the coin balance to 10000 and holding B sets it to 0, on every frame the
        // key is down.
        if(Input.GetKey("a")){
    PlayerPrefs.SetInt("coins", 10000);      
        }
        
     if(Input.GetKey("b")){
    PlayerPrefs.SetInt("coins", 0);
        }
    
	if(price <= PlayerPrefs.GetInt("coins"))
		upgradable = true;
	
	if(price > PlayerPrefs.GetInt("coins"))
		upgradable= false;
		
	// These branches run after the numeric price label is set, so " Free" at level 0 and "-------"
	// at level 4 overwrite it.
	if(lvl == 0){
		maintexture.texture=level0;
         pricetext.text= " Free";
        }
        
	if(lvl == 1){
		maintexture.texture=level1;
        
        }
	if(lvl == 2){
		maintexture.texture=level2;
         }
	if(lvl == 3){
		maintexture.texture=level3;
         }
	if(lvl == 4){
		maintexture.texture=level4;
         pricetext.text= "-------";
        }
    
}
	
	public void OnMouseDown () {
        
	// The price charged is the one computed by the last Update, not one recomputed for the current
	// level.
	if(StuffDone==false && lvl<4)
		if(price <= PlayerPrefs.GetInt("coins")){
			lvl = lvl + 1;
		
        if (lvl>=4){
             lvl=4;
             upgradetext.text = "   max";
            }
            
		PlayerPrefs.SetFloat("BrakeLvl", lvl);
		PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - price);
		
		// Reading the stored level back keeps the field equal to what PlayerPrefs holds after the
		// save.
		lvl = PlayerPrefs.GetFloat("BrakeLvl");
        if (lvl>=4){
             lvl=4;
             upgradetext.text = "   max";
            }
        
		// This stays true until OnMouseUp, so one press buys at most one level.
		StuffDone = true;
		
		}
	
	}
	
	public void OnMouseUp () {
		if( StuffDone == true)
			StuffDone = false;
	}
}
