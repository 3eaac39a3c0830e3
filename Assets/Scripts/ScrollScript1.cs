/*
 * Scrolls its object vertically with a one-finger drag over guishop. 2D collisions with objects
 * tagged endup and enddown act as end stops for each direction.
 */
using System;
using UnityEngine;

[Serializable]
public class ScrollScript1 : MonoBehaviour
{
	public Vector2 scrollPosition;

	public bool nomoreup;

	public bool nomoredown;

	public GUITexture guishop;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Touch touch = default(Touch);
		if (Input.touchCount > 0) touch = Input.GetTouch(0);
		// With no touch the default Touch is checked, and its phase is Began, so nothing moves.
		if (touch.phase == TouchPhase.Moved)
		{
			if (touch.deltaPosition.y > 0 && !nomoreup && guishop.guiTexture.HitTest(touch.position))
			{
				Vector3 position = transform.position;
				// Dividing by 300 maps pixels to world units, so a 30-pixel drag moves 0.1 units.
				position.y += touch.deltaPosition.y / 300;
				transform.position=position;
			}
			if (touch.deltaPosition.y < 0 && !nomoredown && guishop.guiTexture.HitTest(touch.position))
			{
				Vector3 position = transform.position;
				position.y += touch.deltaPosition.y / 300;
				transform.position=position;
			}
		}
	}

	public virtual void OnCollisionEnter2D(Collision2D coll)
	{
		if (coll.gameObject.tag == "endup") nomoreup = true;
		if (coll.gameObject.tag == "enddown") nomoredown = true;
	}

	/// <summary>
	/// Leaving any collider clears both stops, so movement is free again in both directions.
	/// </summary>
	public virtual void OnCollisionExit2D(Collision2D coll)
	{
		nomoreup = false;
		nomoredown = false;
	}
}
