/*
 * Toggles the assigned Animation between OpenAnim and CloseAnim on each click, with isopen
 * tracking which one played last and starting false.
 */
using System;
using UnityEngine;

[Serializable]
public class KeyOpenUpgrade : MonoBehaviour
{
	public bool isopen;

	public Animation AnimToPlay;

	public virtual void Start()
	{
		isopen = false;
	}

	public virtual void OnMouseDown()
	{
		if (isopen)
		{
			AnimToPlay.Play("CloseAnim");
			isopen = false;
		}
		else
			if (!isopen)
			{
				AnimToPlay.Play("OpenAnim");
				isopen = true;
			}
	}
}
