/*
 * Drives a disk icon in a shop. It shows the noowned or owned texture depending on whether the
 * value stored under itemnumberstring equals itemnumber. Clicking toggles the buy buttons
 * (ButtonsOut) for an unbought disk or the use button (UseOut) for a bought one. isopen records
 * whether that panel is out, and Update closes it when a new touch lands outside the icon and its
 * buttons.
 */
using System;
using UnityEngine;

[Serializable]
public class IconDiskScript : MonoBehaviour
{
	public bool isopen;

	public GUITexture buybutton;

	public GUITexture yes;

	public GUITexture no;

	public bool isbought;

	public int itemnumber;

	public int itemnumbercompare;

	public string itemnumberstring;

	public Texture2D owned;

	public Texture2D noowned;

	public IconDiskScript()
	{
		itemnumberstring = "1";
	}

	public virtual void Start()
	{
		PlayerPrefs.SetInt("1", 1);
	}

	public virtual void Update()
	{
		// isbought is only ever set true, so once bought the icon stays on owned for the life of
		// the component.
		if (!isbought) guiTexture.texture = noowned;
		itemnumbercompare = PlayerPrefs.GetInt(itemnumberstring);
		if (itemnumber == itemnumbercompare) isbought = true;
		if (!isbought && Input.touchCount > 0)
			if (Input.GetTouch(0).phase == TouchPhase.Began)
				if (!buybutton.guiTexture.HitTest(Input.GetTouch(0).position))
					if (!guiTexture.HitTest(Input.GetTouch(0).position))
						if (!yes.guiTexture.HitTest(Input.GetTouch(0).position))
							if (!no.guiTexture.HitTest(Input.GetTouch(0).position) && isopen)
							{
								isopen = false;
								animation.Play("ButtonsOutReverse");
							}
		if (isbought)
		{
			guiTexture.texture = owned;
			if (Input.touchCount > 0)
				if (Input.GetTouch(0).phase == TouchPhase.Began)
					if (!guiTexture.HitTest(Input.GetTouch(0).position))
						if (!yes.guiTexture.HitTest(Input.GetTouch(0).position))
							if (!no.guiTexture.HitTest(Input.GetTouch(0).position) && isopen)
							{
								animation.Play("UseIn");
								isopen = false;
							}
		}
		// A tap on the yes button marks the panel closed without an animation, so the next click
		// plays the opening animation again.
		if (Input.touchCount > 0)
			if (Input.GetTouch(0).phase == TouchPhase.Began)
				if (yes.guiTexture.HitTest(Input.GetTouch(0).position))
					if (!guiTexture.HitTest(Input.GetTouch(0).position))
						isopen = false;
	}

	/// <summary>
	/// The first block doesn't change isbought, so at most one of the two branches runs per click.
	/// </summary>
	public virtual void OnMouseDown()
	{
		if (!isbought)
			if (!isopen)
			{
				animation.Play("ButtonsOut");
				Debug.Log("YouClickedItem");
				isopen = true;
			}
			else
				if (isopen)
				{
					animation.Play("ButtonsOutReverse");
					Debug.Log("YouClickedItem");
					isopen = false;
				}
		if (isbought)
			if (!isopen)
			{
				animation.Play("UseOut");
				Debug.Log("YouClickedItem");
				isopen = true;
			}
			else
				if (isopen)
				{
					animation.Play("UseIn");
					Debug.Log("YouClickedItem");
					isopen = false;
				}
	}
}
