/*
 * Each frame, shows the saved coin and diamond counts in two GUI texts; on a changed day-of-month,
 * raises saved diamonds to at least 99.
 */
using System;
using UnityEngine;

[Serializable]
public class CoinsAndDiamondsScript : MonoBehaviour
{
	public GUIText yellowtext;
	
	public GUIText bluetext;
	
	public int currdate;
	
	public int olddate;
	
	public CoinsAndDiamondsScript()
	{
	}

	public virtual void Start()
	{
		olddate = PlayerPrefs.GetInt("olddate");
		currdate = DateTime.Now.Day;
		// Compares day of month only, so the 5th of one month matches the 5th of the next.
		if (olddate != currdate)
		{
			olddate = currdate;
			PlayerPrefs.SetInt("olddate", DateTime.Now.Day);
			// A balance of 20 becomes 99, while 150 stays 150.
			PlayerPrefs.SetInt("diamonds", Math.Max(99, PlayerPrefs.GetInt("diamonds")));
		}
	}

	public virtual void Update()
	{
		yellowtext.text = string.Empty + PlayerPrefs.GetInt("coins");
		bluetext.text = string.Empty + PlayerPrefs.GetInt("diamonds");
	}

	public virtual void Main()
	{
	}
}
