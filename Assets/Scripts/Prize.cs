/*
 * Each frame, a touch that ends over one of the three prize textures plays that texture's default
 * animation and shows the same text string.
 */
using UnityEngine;

public class Prize : MonoBehaviour {

	public GUITexture prize1;
	public GUITexture prize2;
	public GUITexture prize3;

	public GUIText textprize;
	public string textprizestring;
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update ()
	{
		// GetTouch(0) is read only after this check, so frames with no touch skip everything.
		if (Input.touchCount > 0)
		{
		
		
		// The three checks are separate ifs, so a touch over overlapping prizes triggers each of
		// them in the same frame.
		if (Input.GetTouch(0).phase == TouchPhase.Ended)
			if (prize1.HitTest(Input.GetTouch(0).position))
		{
			prize1.animation.Play();
			textprize.text = textprizestring;
		}
		
		if (Input.GetTouch(0).phase == TouchPhase.Ended)
			if (prize2.HitTest(Input.GetTouch(0).position))
		{
			prize2.animation.Play();
			textprize.text = textprizestring;
		}
		
		if (Input.GetTouch(0).phase == TouchPhase.Ended)
			if (prize3.HitTest(Input.GetTouch(0).position))
		{
			prize3.animation.Play();
			textprize.text = textprizestring;
		}
		}
	}
}
