/*
 * On click, spends three saved diamonds, plays two animations, then after 0.6 seconds loads the
 * scene numbered by the static level; with fewer than three diamonds it plays AnimToPlay3 instead.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Play : MonoBehaviour
{
	/// <summary>
	/// Shared by every Play instance; if never set it stays 0.
	/// </summary>
	[NonSerialized]
	public static int level;

	public Animation AnimToPlay;
	public Animation AnimToPlay2;
	public Animation AnimToPlay3;
	public Play()
	{
	}

	public virtual void Start()
	{
	}

	public virtual IEnumerator OnMouseDown()
	{
		if (PlayerPrefs.GetInt("diamonds") > 2)
		{
			AnimToPlay.Play("PlayCostAnim");
			AnimToPlay2.Play("fadebgreverse");
			PlayerPrefs.SetInt("diamonds", PlayerPrefs.GetInt("diamonds") - 3);
			// Gives the two animations time to run before the scene is replaced.
			yield return new WaitForSeconds(0.6f);
			Application.LoadLevel(level);
		}
		else if (PlayerPrefs.GetInt("diamonds") < 3)
		{
			AnimToPlay3.animation.Play();
		}
	}

	public virtual void Main()
	{
	}
}
