/*
 * Player-side coin counter: each trigger tagged "Coin" adds one, saves the total to "coins" and
 * plays coinsound.
 */
using UnityEngine;

[System.Serializable]
public class Coins : MonoBehaviour {
	
	public int coins;

	
	public GUIText coinstext;
	public AudioClip coinsound;
	
	// Use this for initialization
	public  void Start () {
        
	}
	
	// Update is called once per frame
	public  void Update () {
		// The label is set before the value is reloaded, so it shows last frame's total.
		coinstext.text = string.Empty + coins;
		
        coins = PlayerPrefs.GetInt("coins");
	}
	
	public  void OnTriggerEnter (Collider coll) {
	
	if(coll.gameObject.tag == "Coin"){
	coins = coins + 1;
    	PlayerPrefs.SetInt("coins", coins);
    audio.clip = coinsound;
	audio.Play();
    }
		
	}
}
