/*
 * Shows and sells up to four shield upgrade levels. The level is kept as the float "ShildLvl" in
 * PlayerPrefs and paid for from the "coins" integer. Start loads the level and caps it at 4.
 * Update computes the price, the texture and the label colours, and decides whether the balance
 * covers the price. A press buys one level, and StuffDone blocks further purchases until release.
 */
using UnityEngine;



[System.Serializable]
public class ShildUpgrade : MonoBehaviour {
	
	
    public GUITexture maintexture;
    public Texture2D level0, level1, level2, level3, level4;
    public GUIText pricetext;
    public GUIText upgradetext;
    public bool StuffDone;
	
	
	public float lvl;
	public int price;
	public bool upgradable = false;
	public int coste;
    public  GUITexture upgradabletexture;
	
    public void Start () {
		
	
        lvl = PlayerPrefs.GetFloat("ShildLvl");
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
    
	// Example price: with coste 5 and lvl 3 it is 250*5*3 = 3750; level 0 costs 0, which matches
	// the " Free" label below.
	price = (int)(250 * coste  * lvl);
    if (lvl!=4)
        pricetext.text= string.Empty + price;
    
    if(upgradable == true)
        upgradetext.color = Color.cyan;
    
     if(upgradable == false && lvl<4)
        upgradetext.color = Color.red;
		
    Debug.Log("ShieldLevel:" + lvl+"/4");
		
    // Holding A sets the balance to 50000. Holding B sets the coins to 0 and also writes 0 under
    // both "ShildLvl" and "BrakeLvl".
    if(Input.GetKey("a")){
    PlayerPrefs.SetInt("coins", 50000);      
        }
        
     if(Input.GetKey("b")){
    PlayerPrefs.SetInt("coins", 0);
    PlayerPrefs.SetInt("ShildLvl",0);
    PlayerPrefs.SetInt("BrakeLvl",0);
        }
    
	if(price <= PlayerPrefs.GetInt("coins"))
		upgradable = true;
	
	if(price > PlayerPrefs.GetInt("coins"))
		upgradable = false;
		
	// These run after the numeric price label is set, so " Free" and "-------" replace it at
	// levels 0 and 4.
	if(lvl == 0){
		maintexture.texture=level0;
         pricetext.text= " Free";
        }
        
	if(lvl == 1)
		maintexture.texture=level1;
        
 
	if(lvl == 2)
		maintexture.texture=level2;
      
	if(lvl == 3)
		maintexture.texture=level3;
     
	if(lvl == 4){
		maintexture.texture=level4;
         pricetext.text= "-------";
        }
    
}
	
	public void OnMouseDown () {
        
	// Buying uses the price from the last Update, so Update must have run since the level last
	// changed.
	if(StuffDone==false && lvl<4)
		if(price <= PlayerPrefs.GetInt("coins")){
			lvl = lvl + 1;
		
            if (lvl>=4){
             lvl=4;
             upgradetext.text = "   max";
            }
            
		PlayerPrefs.SetFloat("ShildLvl", lvl);
		PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - price);
		
		// Re-reading the saved level keeps the field equal to the stored value.
		lvl = PlayerPrefs.GetFloat("ShildLvl");
        if (lvl>=4){
             lvl=4;
             upgradetext.text = "   max";
            }
		
		
		
        	 // This stays true until OnMouseUp, so holding the button cannot buy more than one
        	 // level.
        	 StuffDone = true;
		
		}
	
	}
	
	public void OnMouseUp () {
		if( StuffDone == true)
			StuffDone = false;
	}
}
