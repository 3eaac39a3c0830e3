/*
 * Sets fixed colors on seven materials and a texture on one more at start. Each physics step, it
 * then spins the object around its Y axis by the horizontal drag of the first touch.
 */
using System;
using UnityEngine;

[Serializable]
public class RotateScript : MonoBehaviour
{
	public float startpos;

	public float actualpos;

	public float distance;

	public float distance2;

	public Material material1;

	public Material material2;

	public Material material3;

	public Material material4;

	public Material material5;

	public Material material6;

	public Material material7;

	public Material material77;

	public Texture2D mat7tex;

	public virtual void Start()
	{
		material1.color = Color.cyan;
		material2.color = Color.yellow;
		material3.color = Color.green;
		// Components are floats from 0 to 1, so (1, 0, 0.4) is full red with some blue.
		material4.color = new Color(1, 0, 0.4f);
		material5.color = Color.red;
		material6.color = Color.white;
		material77.color = new Color(1, 0.7f, 0);
		material7.mainTexture = mat7tex;
	}

	public virtual void FixedUpdate()
	{
		Touch touch = default(Touch);
		if (transform.rotation.y > 179)
		{
			Quaternion rotation = transform.rotation;
			rotation.y = 0;
			transform.rotation = rotation;
		}
		if (transform.rotation.y < -179)
		{
			Quaternion rotation = transform.rotation;
			rotation.y = 0;
			transform.rotation = rotation;
		}
		// With no touch the default Touch stays, and its phase is Began, so no rotation is
		// applied.
		if (Input.touchCount > 0) touch = Input.GetTouch(0);
		
		// Dragging right turns the object negatively, so a 20-pixel move rotates it by -20 degrees
		// about Y.
		if (touch.phase == TouchPhase.Moved)	transform.Rotate(0, -touch.deltaPosition.x, 0);
	}
}
