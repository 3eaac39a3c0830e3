/*
 * Acts as a replay button that charges three diamonds, stored in PlayerPrefs under "diamonds".
 * With enough diamonds, a tap plays two animations, deducts three, waits 0.8 seconds and reloads
 * the current level. Otherwise taps toggle a shop animation open and closed.
 */
using System;
using UnityEngine;

[Serializable]
public class Restart : MonoBehaviour
{
	public virtual void Start()
	{
		// With fewer than three diamonds the button starts on the get-diamonds texture rather than
		// the replay one.
		if (PlayerPrefs.GetInt("diamonds") < 3)
		{
			guiTexture.texture = this.GetDiamondsTexture;
		}
		this.shopisopen2 = false;
	}

	public virtual void OnMouseUp()
	{
		guiTexture.texture = this.GetDiamondsTexture;
	}

	public virtual System.Collections.IEnumerator OnMouseDown()
	{
		guiTexture.texture = this.ClickedGetDiamondsTexture;
		// A tap while a paid replay waits for its reload is not charged again.
		if (this.replaying)
		{
			yield break;
		}
		if (PlayerPrefs.GetInt("diamonds") > 2)
		{
			this.AnimToPlay.Play("PlayCostAnim2");
			this.AnimToPlay2.Play("fadebgreverse");
			PlayerPrefs.SetInt("diamonds", PlayerPrefs.GetInt("diamonds") - 3);
			this.replaying = true;
			// The delay lets both animations run before the current level is reloaded by index.
			yield return new WaitForSeconds(0.8f);
			Application.LoadLevel(Application.loadedLevel);
			yield break;
		}
		// Without enough diamonds, taps alternate ShopOpen and ShopClose, and shopisopen2 records
		// which one plays next.
		if (!this.shopisopen2)
		{
			this.AnimToPlay3.animation.Play("ShopOpen");
			this.shopisopen2 = true;
		}
		else if (this.shopisopen2)
		{
			this.AnimToPlay3.animation.Play("ShopClose");
			this.shopisopen2 = false;
		}
		yield break;
	}

	public virtual void Update()
	{
		// This runs every frame, so the texture and the again symbol follow the diamond count as
		// it changes: 3 shows NormalTexture, 2 hides the symbol.
		if (PlayerPrefs.GetInt("diamonds") > 2)
		{
			guiTexture.texture = this.NormalTexture;
			this.againSymbol.enabled = true;
		}
		if (Input.GetKeyDown("a"))
		{
			PlayerPrefs.SetInt("diamonds", 0);
		}
		if (PlayerPrefs.GetInt("diamonds") < 3)
		{
			this.againSymbol.enabled = false;
		}
	}

	public virtual void Main()
	{
	}

	public bool shopisopen2;

	public bool replaying;

	public Animation AnimToPlay;

	public Animation AnimToPlay2;

	public Animation AnimToPlay3;

	public Texture2D NormalTexture;

	public Texture2D GetDiamondsTexture;

	public Texture2D ClickedGetDiamondsTexture;

	public GUITexture againSymbol;
}
