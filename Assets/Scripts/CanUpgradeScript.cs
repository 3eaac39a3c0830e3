/*
 * Shows or hides this object's GUI texture every frame as an upgrade-available marker. It reads
 * "ShildLvl", "BrakeLvl" and "coins" from PlayerPrefs.
 */
using UnityEngine;
using System;



[Serializable]
public class CanUpgradeScript : MonoBehaviour {

	
    public void Start () {
		
	}
	
    public void Update () {
		// Level 0 always shows the marker. Levels 1, 2 and 3 need 1250, 2500 and 3750 coins, that
		// is 1250 per level. Any other level value matches no check and leaves the previous state.
		if(PlayerPrefs.GetFloat("ShildLvl")==0)
            guiTexture.enabled = true;
            if(PlayerPrefs.GetFloat("ShildLvl")==1 && (PlayerPrefs.GetInt("coins")>=1250))
            guiTexture.enabled = true; 
            if(PlayerPrefs.GetFloat("ShildLvl")==2 && (PlayerPrefs.GetInt("coins")>=2500))
            guiTexture.enabled = true; 
            if(PlayerPrefs.GetFloat("ShildLvl")==3 && (PlayerPrefs.GetInt("coins")>=3750))
            guiTexture.enabled = true; 
            
            if(PlayerPrefs.GetFloat("ShildLvl")==1 && (PlayerPrefs.GetInt("coins")<1250))
            guiTexture.enabled = false; 
            if(PlayerPrefs.GetFloat("ShildLvl")==2 && (PlayerPrefs.GetInt("coins")<2500))
            guiTexture.enabled = false; 
            if(PlayerPrefs.GetFloat("ShildLvl")==3 && (PlayerPrefs.GetInt("coins")<3750))
            guiTexture.enabled = false;
            
            
            
            // The brake checks run after the shield checks, so a brake level of 0 to 3 overrides
            // the shield result. For example, with shield 0, brake 2 and 1000 coins, the shield
            // check enables the marker and the brake check (1000 < 2500) hides it again.
            if(PlayerPrefs.GetFloat("BrakeLvl")==0)
            guiTexture.enabled = true;
            if(PlayerPrefs.GetFloat("BrakeLvl")==1 && (PlayerPrefs.GetInt("coins")>=1250))
            guiTexture.enabled = true; 
            if(PlayerPrefs.GetFloat("BrakeLvl")==2 && (PlayerPrefs.GetInt("coins")>=2500))
            guiTexture.enabled = true; 
            if(PlayerPrefs.GetFloat("BrakeLvl")==3 && (PlayerPrefs.GetInt("coins")>=3750))
            guiTexture.enabled = true; 
            
            if(PlayerPrefs.GetFloat("BrakeLvl")==1 && (PlayerPrefs.GetInt("coins")<1250))
            guiTexture.enabled = false; 
            if(PlayerPrefs.GetFloat("BrakeLvl")==2 && (PlayerPrefs.GetInt("coins")<2500))
            guiTexture.enabled = false; 
            if(PlayerPrefs.GetFloat("BrakeLvl")==3 && (PlayerPrefs.GetInt("coins")<3750))
            guiTexture.enabled = false;
            
            
			
	}
}
