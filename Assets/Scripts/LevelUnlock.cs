/*
 * Holds the shared counters of unlocked levels and of levels scored at gold. Start resets them to
 * 1 and 0 and seeds the stored "1" and "selectdisk" keys, and Update logs both counters every
 * frame.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelUnlock : MonoBehaviour
{
	public static int levelsunlocked = 1;

	public static int levelsunlockedongold;

	public virtual void Start()
	{
		PlayerPrefs.SetInt("1", 1);
		// A missing or zero selection falls back to disk 1.
		if (PlayerPrefs.GetInt("selectdisk") == 0) PlayerPrefs.SetInt("selectdisk", 1);
		levelsunlocked = 1;
		levelsunlockedongold = 0;
	}

	public virtual void Update()
	{
		Debug.Log(levelsunlocked);
		Debug.Log(levelsunlockedongold);
	}
}
