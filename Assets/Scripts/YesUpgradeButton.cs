/*
 * Confirm button of the shield upgrade dialog, which does its Update work only while Movement.dead
 * is true. There it prices the next level at 250*coste*lvl, colours the price label, and publishes
 * affordability in the static upgradable that UpgradeButton reads. A press raises "ShildLvl" by
 * one, up to 4, deducts the price from coins and hides the dialog.
 */
using UnityEngine;

[System.Serializable]
public class YesUpgradeButton : MonoBehaviour {
    public GUIText leveltext;
    public GUIText pricetext;
    public GameObject AnimToPlay;
    public bool StuffDone;
    public float lvl;
    public int price;
    public GUITexture no;
    public static bool upgradable = false;
	public int coste;
    public int coins;
    
    
    
	
    public void Start () {
	
    }
    
    public void Update () {
   if(Movement.dead==true){ 
    // The price and labels use lvl and coins from the previous frame, because both are reloaded
    // from PlayerPrefs further down.
    price = (int)(250 * coste  * lvl);
     pricetext.text= string.Empty + price;
    
    if(upgradable == true)
        pricetext.color = Color.cyan;
    
     if(upgradable == false)
        pricetext.color = Color.red;
    
      leveltext.text = lvl + "/4";
      
      coins = PlayerPrefs.GetInt("coins");
      lvl = PlayerPrefs.GetFloat("ShildLvl");
      
      
      
      if(Input.touchCount > 0)
      if(Input.GetTouch(0).phase == TouchPhase.Began){
      
            if(no.guiTexture.HitTest(Input.GetTouch(0).position)){
          AnimToPlay.transform.localScale = new Vector3(0, 0, 0);
    }
        }
    
      // With coste 5, lvl 2 and 2400 coins, the price is 2500, so upgradable becomes false.
      if(price <= coins)
                upgradable = true;
      if(price > coins)
                upgradable= false;
    
    
    
    
    
    
       }
    
    
    
	}
    
	public void OnMouseDown () {
        if(StuffDone==false){
      lvl = lvl + 1;
      // The cap keeps the stored level at 4 at most, for example when a press happens at level 4.
      if(lvl>4)
        lvl=4;
             PlayerPrefs.SetFloat("ShildLvl", lvl);
      // The amount deducted is the price from the last Update that ran while the player was dead.
      coins = coins - price;
              PlayerPrefs.SetInt("coins", coins);
         AnimToPlay.transform.localScale = new Vector3(0, 0, 0);
         
         
         // This stays true until OnMouseUp, so one press applies only one upgrade.
         StuffDone=true;
         }
	}
	
	public void OnMouseUp () {
		if( StuffDone == true)
			StuffDone = false;
	}
}
