/*
 * Confirms a purchase. Clicking subtracts price from the stored coins, stores itemnumber2 under
 * the key held in itemnumber, plays both animations, and after 0.8 seconds selects discnumber as
 * the disk. Update recolors the price text each frame, and a touch with three or more fingers sets
 * keys "1", "2", "3" and "selectdisk" to 0.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class YesButton : MonoBehaviour
{
	public GameObject AnimToPlay;

	public GameObject animtoplay2;

	public int coins;

	public int price;

	public GUIText pricetext;

	public int discnumber;

	public string itemnumber;

	public int itemnumber2;

	public YesButton()
	{
		itemnumber = "1";
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		coins = PlayerPrefs.GetInt("coins");
		pricetext.text = string.Empty + price;
		// When price equals coins the color is left unchanged.
		if (price > coins) pricetext.color = Color.red;
		if (price < coins) pricetext.color = Color.green;
		if (Input.touchCount > 2)
		{
			PlayerPrefs.SetInt("1", 0);
			PlayerPrefs.SetInt("2", 0);
			PlayerPrefs.SetInt("3", 0);
			PlayerPrefs.SetInt("selectdisk", 0);
			Debug.Log("·all");
		}
	}

	public virtual IEnumerator OnMouseDown()
	{
		coins -= price;
		PlayerPrefs.SetInt("coins", coins);
		PlayerPrefs.SetInt(itemnumber, itemnumber2);
		AnimToPlay.animation.Play("Yes");
		animtoplay2.animation.Play();
		yield return new WaitForSeconds(0.8f);
		PlayerPrefs.SetInt("selectdisk", discnumber);
	}
}
