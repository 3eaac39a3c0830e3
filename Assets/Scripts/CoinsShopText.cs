/*
 * Displays the saved "coins" balance every frame and tints three materials at start; pressing G
 * adds 500 coins and saves them.
 */
using UnityEngine;



[System.Serializable]
public class CoinsShopText : MonoBehaviour {
    public  int coins;
    public  Material box1;
    public  Material box2;
    public  Material box3;
    
	
    public void Start () {
		
		box1.color=Color.cyan;
		box2.color=Color.yellow;
		box3.color=Color.green;
	}
	
    public void Update () {
		coins = PlayerPrefs.GetInt("coins");
		guiText.text = string.Empty + coins;
        
        if(Input.GetKeyDown("g")){
        
        coins = coins + 500;
        PlayerPrefs.SetInt("coins", coins);
        }
        
        
	}
}
