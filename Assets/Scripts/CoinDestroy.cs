/*
 * Destroys this pickup as soon as a collider tagged "Player" enters its trigger.
 */
using UnityEngine;
using System;



[Serializable]
public class CoinDestroy : MonoBehaviour {

    public void Start () {
	
    }
    
    public void Update () {
	
    }
    
    public void OnTriggerEnter(Collider coll){
        if (coll.gameObject.tag == "Player")
            Destroy(gameObject);
    }
    

}
