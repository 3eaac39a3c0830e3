/*
 * Destroys its object as soon as the stored "selectdisk" value differs from disknumber, checked
 * every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyPrefab : MonoBehaviour
{
	public int disknumber;

	public int selectdisk;

	public virtual void Update()
	{
		selectdisk = PlayerPrefs.GetInt("selectdisk");
		if (selectdisk != disknumber) Destroy(gameObject);
	}
}
