/*
 * Loads the "Menu" scene when the object's collider is clicked or tapped.
 */
using System;
using UnityEngine;

[Serializable]
public class Exit : MonoBehaviour
{
	public static int level;

	public virtual void Start()
	{
	}

	public virtual void OnMouseDown()
	{
		Application.LoadLevel("Menu");
	}
}
