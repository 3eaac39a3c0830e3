using UnityEngine;
using System;



[Serializable]
public class Areusure : MonoBehaviour {
    public static bool yes;
   
    public GUITexture yesgui;
    public GUITexture no;
   
    
    
	
    public void Start () {
	
    }
    
    public void Update () {
	
        if(Input.touchCount > 0)
        if(Input.GetTouch(0).phase == TouchPhase.Began){
      
            // Only the first touch, on the frame it begins, is tested; a hit sets the static flag
            // and shrinks this object to zero scale, a touch elsewhere clears the flag.
            if(yesgui.guiTexture.HitTest(Input.GetTouch(0).position)){
            yes = true;
          transform.localScale = new Vector3(0, 0, 0);
            }
      
          if(!yesgui.guiTexture.HitTest(Input.GetTouch(0).position)){
            yes = false;
        
          }
        
        }
        
        
		
	}

}
