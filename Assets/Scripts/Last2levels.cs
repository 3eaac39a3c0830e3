/*
 * Acts as a notice over the last two levels. Tapping it plays the message animation, and a new
 * touch elsewhere hides the message by scaling it to zero. After two seconds the notice destroys
 * itself once at least 18 levels have gold.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Last2levels : MonoBehaviour
{
	public GameObject message;

	public virtual IEnumerator Start()
	{
		// The wait lets LevelScript tiles, which add to the gold tally after 0.5 seconds, finish
		// counting first.
		yield return new WaitForSeconds(2);
		if (LevelUnlock.levelsunlockedongold >= 18) Destroy(gameObject);
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Ended)
				if (guiTexture.HitTest(Input.GetTouch(0).position))
				{
					message.animation.Play();
					Debug.Log("Message");
				}
			if (Input.GetTouch(0).phase == TouchPhase.Began)
				if (!guiTexture.HitTest(Input.GetTouch(0).position)) message.transform.localScale = new Vector3(0, 0, 0);
		}
	}
}
