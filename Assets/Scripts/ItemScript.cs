using UnityEngine;
using System;

/// <summary>
/// Shop item button. It swaps between buy and bought textures, opens a confirm dialog, and spends
/// saved coins when yes is pressed.
/// </summary>
[Serializable]
public class ItemScript : MonoBehaviour
{
	// Store if the item is already bought or not
	[NonSerialized] public static bool bought;

	// Define a ItemScript and store the buy button gui
	public GUITexture buybutton;

	// Store the button textures
	public Texture2D updaebutton;
	public Texture2D updaebutton2;
	public GUITexture sure;
	
	public GUITexture yes;
	
	public GUITexture no;
	
	// Store the price
	public int price = 50;
	public GUIText pricegui;

	// Check if the sure menu is appeared or not
	public bool buying;

	// Store the active texture
	[NonSerialized] public static int textures;

	// Define the IitemF GameObject and store it into this script
	public GUITexture IitemF;

	// Store the other button
	public int othernumber;

	// Store is the cosen GameObject is Bought
	public int bought1;

	// Define the main button index (The button that loades this Item)
	public int ItemNumber;

	// Store the bought GameObject name
	public String boughta = "bought1";
	public Texture2D buttonnormal;
	public Texture2D buttonclicked;

	// Define the coins int and store the coins with that int
	public int coins;
	public bool flip;






	// ================= //
	// START & FUNCTIONS //
	// ================= //

	// At the start print to console the bought number
	public void Start()
	{
		Debug.Log(bought1);
	}

	public void Update ()
	{

		// Store the GamObject to the variable
		bought1 = PlayerPrefs.GetInt(boughta);
		// Coins are read back from PlayerPrefs every frame, so the saved value, not this field,
		// holds the real balance.
		coins = PlayerPrefs.GetInt("coins");

		// If the item is bought then set the item to bought
		if (bought1 == othernumber)
		{
			// bought is static, so once it is set it is shared by every ItemScript in the scene.
			bought = true;
		}

		// If the item is the one you have bought set the item to bought
		if (ItemNumber == othernumber && bought)
		{
			bought1 = othernumber;
		}


		// If the item is bought then switch to the bought button textures and save it
		if (bought)
		{
			buttonnormal = updaebutton;
			buttonclicked = updaebutton2;
			// While bought, this rewrites the key every frame, which keeps the saved value equal
			// to othernumber.
			PlayerPrefs.SetInt(boughta, othernumber);
			PlayerPrefs.Save();
		}

		// If the button is touched
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
			if (buybutton.guiTexture.HitTest(Input.GetTouch(0).position))
				guiTexture.texture = buttonclicked;
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
				guiTexture.texture = buttonnormal;

		// If it hits the I with the button
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began && IitemF.guiTexture.HitTest(Input.GetTouch(0).position) && !flip)
		{
			IitemF.animation.Play("ButtonsOut");
			flip = true;
		}
		else if (Input.touchCount > 0 && ((Input.GetTouch(0).phase == TouchPhase.Began && !guiTexture.HitTest(Input.GetTouch(0).position) && flip && !yes.guiTexture.HitTest(Input.GetTouch(0).position) && !no.guiTexture.HitTest(Input.GetTouch(0).position)) || (Input.GetTouch(0).phase == TouchPhase.Began && IitemF.guiTexture.HitTest(Input.GetTouch(0).position) && flip)))
		{
			IitemF.animation.Play("ButtonsOutReverse");

			flip = false;
		}

		// Update the price
		pricegui.text = "" + price;

		// If the touch is released on this button

		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
		if (guiTexture.HitTest(Input.GetTouch(0).position))
		{
			// If the item isnt bought yet
			if (!bought)
			{
				// And turn on the sure questions
				sure.animation.Play("Sure animation");
				// buying gates the yes and no handlers below, so a tap on yes charges coins only
				// while the dialog is open.
				buying = true;
			}
		}

		// If the yes button is clicked
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
		if (yes.guiTexture.HitTest(Input.GetTouch(0).position))
		{
			// If buying is true
			if (buying)
			{
				// Set the shop to bought
				bought = true;
				// With 120 saved coins and a price of 50, this leaves 70, which is written back at
				// once.
				coins -= price;
				PlayerPrefs.SetInt("coins", coins);
				Debug.Log(coins);
				PlayerPrefs.SetInt("bought2", ItemNumber);
				
				// Close the sure window
				sure.animation.Play("Sure animation close");
				buying = false;
			}
		}

		// If the no button is clicked
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
		if (no.guiTexture.HitTest(Input.GetTouch(0).position))
		{
			// If buying is true
			if (buying)
			{
				// Close the sure window
				sure.animation.Play("Sure animation close");
				buying = false;
			}
		}

		// If the touch is released outside the sure window and the buybutton
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
		if (!sure.guiTexture.HitTest(Input.GetTouch(0).position))
		if (buying)
		if (!buybutton.guiTexture.HitTest(Input.GetTouch(0).position))
			{
				// Close the sure window
				sure.animation.Play("Sure animation close");
				// A release outside both the dialog and buybutton cancels the pending purchase
				// without charging.
				buying = false;
			}

		// Update the textures
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
				if (guiTexture.HitTest(Input.GetTouch(0).position))
			if (bought)
			{
				// Only an item that is already bought can become the active texture, and textures
				// is shared by all items.
				textures = ItemNumber;
			}

	}
}
