using UnityEngine;
using System;



[Serializable]
public class AnotherEnergyScript : MonoBehaviour {
    /// <summary>
    /// lastMinute takes the clock minute when the component is created; Start replaces it with the
    /// minute saved at the last start, if any, saves the current minute and compares against it.
    /// </summary>
    public int lastMinute = DateTime.Now.Minute;
    public bool show = false;
    public int lifes;
    public GUIStyle Design1;
    public Texture2D giftpic;
    public GUIText thetext;

    public void Start () {
        lifes = PlayerPrefs.GetInt("lifes");
        lastMinute = PlayerPrefs.GetInt("lastMinute", lastMinute);
        PlayerPrefs.SetInt("lastMinute", DateTime.Now.Minute);
        
        // One saved life is added only when the minute is exactly one past lastMinute; the 59-to-0
        // wrap gives -59 and adds nothing.
        if(DateTime.Now.Minute - lastMinute == 1){
        Debug.Log("life+");
        show=true;
            lifes =lifes+1;
            PlayerPrefs.SetInt("lifes", lifes);
        
        }
 
        
    }
    
    public void Update () {
            if(show==true){
            
            
            }
	}
    
   
  
    public void OnGUI(){
        
      
        
      
    
    }

}
