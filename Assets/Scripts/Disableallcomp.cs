/*
 * One second after the object starts, turns on gravity for its rigidbody and enables its Movement
 * component; Start runs as a coroutine so that it can wait.
 */
using UnityEngine;
using System.Collections;



[System.Serializable]
public class Disableallcomp : MonoBehaviour {

    public  IEnumerator Start () {
		
		
		
        yield return new WaitForSeconds(1);
        
        rigidbody.useGravity=true;
         gameObject.GetComponent<Movement>().enabled=true;
			
		
	}
	
    public void Update () {
	
    }

}
