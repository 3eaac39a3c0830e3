/*
 * On click, plays the animation, stores discnumber as "selectdisk" 0.7 s later, then replays it.
 */
using UnityEngine;
using System.Collections;

public class UseButton : MonoBehaviour
{
	public int discnumber;
	public GameObject animtoplay;

	public IEnumerator OnMouseDown()
	{
		animtoplay.animation.Play();
		yield return new WaitForSeconds (0.7f);
		PlayerPrefs.SetInt ("selectdisk", discnumber);
		animtoplay.animation.Play();
	}
}
