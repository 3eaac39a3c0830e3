/*
 * Loads the "PlayMenuScene" scene when the object's collider is clicked or tapped.
 */
using System;
using UnityEngine;

[Serializable]
public class GoToPlayScene : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void OnMouseDown()
	{
		Application.LoadLevel("PlayMenuScene");
	}
}
