/*
 * Shows a buy button that turns green or red by comparing the stored "coins" value with price, and
 * toggles a confirmation animation on click. Update polls PlayerPrefs each frame. OnMouseDown
 * opens the confirmation only when coins exceed price and the item isn't bought, and a new touch
 * outside the button closes it.
 */
using System;
using UnityEngine;

[Serializable]
public class BuyButton : MonoBehaviour
{
	public bool isopen;

	public GUITexture yes;

	public GUITexture no;

	public bool isbought;

	public int itemnumber;

	public int itemnumbercompare;

	public string itemnumberstring;

	public Texture2D buybuttongreen;

	public Texture2D buybuttonred;

	public int price;

	public int coins;

	public BuyButton()
	{
		itemnumberstring = "1";
	}

	public virtual void Start()
	{
		// Stores 1 under key "1" on every start, so with the default itemnumberstring and an
		// itemnumber of 1 the item reads as bought.
		PlayerPrefs.SetInt("1", 1);
	}

	public virtual void Update()
	{
		itemnumbercompare = PlayerPrefs.GetInt(itemnumberstring);
		if (itemnumber == itemnumbercompare) isbought = true;
		coins = PlayerPrefs.GetInt("coins");
		// When coins equal price neither branch runs and the last texture stays.
		if (coins > price) guiTexture.texture = buybuttongreen;
		if (coins < price) guiTexture.texture = buybuttonred;
		if (!isbought && Input.touchCount > 0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began)
				if (!guiTexture.HitTest(Input.GetTouch(0).position) && isopen)
				{
					animation.Play("SureReverse");
					isopen = false;
				}
			if (Input.GetTouch(0).phase == TouchPhase.Began)
				if (no.guiTexture.HitTest(Input.GetTouch(0).position))
					if (!guiTexture.HitTest(Input.GetTouch(0).position) && isopen)
					{
						animation.Play("SureReverse");
						isopen = false;
					}
		}
	}

	public virtual void OnMouseDown()
	{
		if (coins > price && !isbought)
			if (!isopen)
			{
				animation.Play("Sure");
				Debug.Log("YouClickedItem");
				isopen = true;
			}
			else
				if (isopen)
				{
					animation.Play("SureReverse");
					Debug.Log("YouClickedItem");
					isopen = false;
				}
	}
}
