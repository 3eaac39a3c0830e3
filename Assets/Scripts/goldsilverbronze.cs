/*
 * Sets medal score thresholds by level index and shows them as text. Once Movement.dead is set, it
 * compares LevelHighScore.best against them every frame to move and show this medal graphic and
 * start the next animation. Reaching gold also starts a one-time prize saved under PrizeString.
 * gold is published as maxscore and medal success as nexton for other scripts.
 */
using System;
using UnityEngine;

[Serializable]
public class goldsilverbronze : MonoBehaviour
{
	public goldsilverbronze()
	{
		this.PrizeString = "P1";
	}

	public virtual void Start()
	{
		if (Application.loadedLevel < 16)
		{
			this.gold = 120;
			this.silver = 100;
			this.bronze = 80;
		}
		// The ranges overlap at level 15: the first block sets 120/100/80 and this one overwrites
		// it with 200/150/120. Levels 21 and above keep the values the fields already hold.
		if (Application.loadedLevel > 14 && Application.loadedLevel < 19)
		{
			this.gold = 200;
			this.silver = 150;
			this.bronze = 120;
		}
		if (Application.loadedLevel > 18 && Application.loadedLevel < 21)
		{
			this.gold = 300;
			this.silver = 300;
			this.bronze = 300;
		}
		goldsilverbronze.nexton = false;
		this.goldTEXT.text = string.Empty + this.gold;
		this.silverTEXT.text = string.Empty + this.silver;
		this.bronzeTEXT.text = string.Empty + this.bronze;
		// A prize already claimed, stored as 1, has its object destroyed so it cannot play again.
		this.prizenever = PlayerPrefs.GetInt(this.PrizeString);
		if (this.prizenever == 1)
		{
			UnityEngine.Object.Destroy(this.prize);
		}
	}

	public virtual void Update()
	{
		goldsilverbronze.maxscore = this.gold;
		// Touching the menu object's GUITexture with the first touch loads PlayMenuScene.
		if (Input.touchCount > 0 && this.menu.guiTexture.HitTest(Input.GetTouch(0).position))
		{
			Application.LoadLevel("PlayMenuScene");
		}
		this.prizenever = PlayerPrefs.GetInt(this.PrizeString);
		if (Movement.dead)
		{
			this.best = LevelHighScore.best;
			if (this.best >= this.gold)
			{
				this.goldbool = true;
				base.transform.localPosition = new Vector3(0f, 0.03f, 3f);
				if (this.prizenever == 0)
				{
					this.prize.animation.Play();
					this.PrizeOn();
				}
			}
			// The thresholds are checked from gold down. For example, with 120/100/80, a best of
			// 105 passes only this silver branch and moves the medal to y -0.1.
			if (this.gold > this.best && this.best >= this.silver)
			{
				this.silverbool = true;
				base.transform.localPosition = new Vector3(0f, -0.1f, 3f);
			}
			if (this.silver > this.best && this.best >= this.bronze)
			{
				this.bronzebool = true;
				base.transform.localPosition = new Vector3(0f, -0.227f, 3f);
			}
			// Any medal enables this GUITexture and plays next, and nexton tells other scripts a
			// medal was reached.
			if (this.best >= this.bronze)
			{
				((GUITexture)base.GetComponent(typeof(GUITexture))).enabled = true;
				this.next.animation.Play();
				goldsilverbronze.nexton = true;
			}
			// Below bronze, again plays only when at least three diamonds remain to pay for a
			// replay.
			if (this.best < this.bronze && PlayerPrefs.GetInt("diamonds") > 2)
			{
				this.again.animation.Play();
			}
		}
	}

	public virtual void PrizeOn()
	{
		PlayerPrefs.SetInt(this.PrizeString, 1);
	}

	public virtual void Main()
	{
	}

	public int best;

	[NonSerialized]
	public static int maxscore;

	public int gold;

	public GUIText goldTEXT;

	public int silver;

	public GUIText silverTEXT;

	public int bronze;

	public GUIText bronzeTEXT;

	public Texture2D BGTexture;

	public bool goldbool;

	public bool silverbool;

	public bool bronzebool;

	[NonSerialized]
	public static bool nexton;

	public GameObject next;

	public GameObject again;

	public GameObject menu;

	public GameObject prize;

	public int prizenever;

	public string PrizeString;
}
