/*
 * Spawns the disk prefab as a child when the stored "selectdisk" value matches selectdiskint,
 * checking each frame after a 0.8-second delay. The instantiated flag keeps it to one copy and
 * resets when the selection moves away, so reselecting spawns a new copy.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SwitchDiscs : MonoBehaviour
{
	public GameObject disk;

	public bool instantiated;

	public int selectdiskint;

	public int selectdisk;

	public bool start;

	public virtual IEnumerator Start()
	{
		start = false;
		yield return new WaitForSeconds(0.8f);
		start = true;
	}

	public virtual void Update()
	{
		if (start)
		{
			selectdisk = PlayerPrefs.GetInt("selectdisk");
			if (selectdisk == selectdiskint && !instantiated)
			{
				GameObject disk2 = (GameObject) Instantiate(disk);
				disk2.transform.parent = transform;
				instantiated = true;
			}
			if (selectdisk != selectdiskint && instantiated) instantiated = false;
		}
	}
}
